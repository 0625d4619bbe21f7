// Stand-in for the SMS gateway vendor's client (Cyribex.Common.SmsCom) and the gateway and recharge
// service behind it, which cannot be had. It checks what it is given as the gateway does: an empty
// account serial answers 100, an empty number, card number or password 106. Sending appends the
// message (time, serial, number, text) to SmsOutbox.txt beside the program and answers 1. The
// recharge is a billing service that took no payment: it answers 0 (失败), unless a test's own call
// has set Paid.
using System;
using System.IO;

namespace Cyribex.Common
{
    public static class SmsCom
    {
        /// <summary>Whether the recharge card was paid for; only a test sets it.</summary>
        public static bool Paid { get; set; }

        public static string Outbox
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsOutbox.txt"); }
        }

        /// <summary>Recharges the account: 1 done, 0 failed, 100 bad serial, 106 bad card or password.</summary>
        public static int ChargeUp(string sn, string cardSn, string pwd)
        {
            if (string.IsNullOrEmpty(sn))
            {
                return 100;
            }
            if (string.IsNullOrEmpty(cardSn) || string.IsNullOrEmpty(pwd))
            {
                return 106;
            }
            return Paid ? 1 : 0;
        }

        /// <summary>Sends one message to one number: 1 sent, 100 bad serial, 106 no number.</summary>
        public static int SendSMS(string sn, string mobile, string content)
        {
            if (string.IsNullOrEmpty(sn))
            {
                return 100;
            }
            if (string.IsNullOrEmpty(mobile))
            {
                return 106;
            }
            File.AppendAllText(Outbox, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + sn + "\t" + mobile + "\t" + content.Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
            return 1;
        }
    }
}
