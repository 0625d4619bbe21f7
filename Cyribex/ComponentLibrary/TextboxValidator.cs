/*
 * Adds validation settings to every TextBox on a form and checks each box's text against them. The
 * settings for each box are stored in m_props, keyed by the control. The first setter call for a
 * box creates its entry and hooks that box's KeyUp, Validating and KeyDown events. KeyUp and
 * Validating both send the box to ProcessError, which asks GetErrorMessage for a message and shows
 * the result through the ErrorProvider and the back color. ValidationSummary and ValidationPass
 * apply GetErrorMessage to every registered box at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Cyribex.ComponentLibrary
{
	/// <summary>
	/// TextboxValidator 组件
	/// </summary>
	
	//为选中的控件增加属性
	[ProvideProperty("DataType", typeof(TextBox))]
	[ProvideProperty("MaxValue", typeof(TextBox))]
	[ProvideProperty("Required", typeof(TextBox))]
	[ProvideProperty("EnableEnterToTab", typeof(TextBox))]
	[ProvideProperty("RegularExpression", typeof(TextBox))]
	[ProvideProperty("MinValue", typeof(TextBox))]
	[ProvideProperty("DisplayName", typeof(TextBox))]

	public class TextboxValidator : System.ComponentModel.Component,IExtenderProvider
	{
		/// <summary>
		/// One ErrorProvider serves all registered boxes; each box's icon and tooltip are set
		/// separately by ProcessError.
		/// </summary>
		private ErrorProvider errorProvider = new ErrorProvider();
	    /// <summary>
	    /// Maps each Control to its TextboxValidatorProvidedProperties. Only boxes that have had at
	    /// least one setter called appear here, so only they are checked by ValidationSummary and
	    /// ValidationPass.
	    /// </summary>
	    private Hashtable m_props = new Hashtable();
		/// <summary>
		/// While this stays Color.Empty, an invalid box keeps its current back color and only the
		/// ErrorProvider reports the problem.
		/// </summary>
		private Color invalidBackColor=System.Drawing.Color.Empty;
				
		//定义类
		private class TextboxValidatorProvidedProperties
		{
			/// <summary>
			/// Starts at the enum's zero value until SetDataType is called.
			/// </summary>
			public DataTypeConstants DataType;
			public string RegularExpression = string.Empty;
			public string MinValue = string.Empty;
			public string MaxValue = string.Empty;
			public bool Required = false;
			/// <summary>
			/// Left null by default; GetErrorMessage treats null and empty alike and then uses the
			/// control's Name.
			/// </summary>
			public string DisplayName;
			public bool EnableEnterToTab;
		}

		//为选中的控件增加属性
		private TextboxValidatorProvidedProperties GetAddControl(Control ctrl)
		{
			// The early return means the three event handlers are attached only once, however many
			// properties are set on the same box.
			if (m_props.Contains(ctrl))
			{
				return (TextboxValidatorProvidedProperties) m_props[ctrl];
			}

			TextboxValidatorProvidedProperties invalidProps = new TextboxValidatorProvidedProperties();
			m_props.Add(ctrl,invalidProps);

			ctrl.KeyUp += new KeyEventHandler(ctrl_KeyUp);
			ctrl.Validating += new CancelEventHandler(ctrl_Validating);
			ctrl.KeyDown += new KeyEventHandler(ctrl_KeyDown);

			return invalidProps;

		}

		#region  提示非法数据是控件的背景色属性
		[DefaultValue("")]
		[Category("数据验证")]
		[Description("提示数据非法是控件的背景色")]
		public Color InvalidBackColor
		{
			get { return invalidBackColor; }
			set { invalidBackColor = value; }
		}
		#endregion

		#region 数据类型属性
		[DefaultValue(DataTypeConstants.StringType)]
		[Category("数据验证")]
		[Description("选择需要验证的数据类型")]
		public DataTypeConstants GetDataType(TextBox ctrl)
		{
			// Getters return defaults for unregistered boxes without adding them, so reading a
			// property never hooks events.
			if (m_props.Contains(ctrl))
			{
				return ((TextboxValidatorProvidedProperties) m_props[ctrl]).DataType;
			}
			else
			{
				return DataTypeConstants.StringType;
			}
		}

		public void SetDataType(TextBox ctrl, DataTypeConstants value)
		{
			GetAddControl(ctrl).DataType = value;
		}
		#endregion

		#region 显示的名字属性
		[DefaultValue("")]
		[Category("数据验证")]
		[Description("错误提示中使用的控件的用户友好名称")]
		public string GetDisplayName(TextBox ctrl)
		{
			if (m_props.Contains(ctrl))
			{
				return ((TextboxValidatorProvidedProperties) m_props[ctrl]).DisplayName;
			}
			else
			{
				return string.Empty;
			}
		}

		public void SetDisplayName(TextBox ctrl, string value)
		{
			GetAddControl(ctrl).DisplayName = value;
		}

		#endregion

		#region 最小值属性
		[DefaultValue("")]
		[Category("数据验证")]
		[Description("验证范围的最小值")]
		public string GetMinValue(TextBox ctrl)
		{
			if (m_props.Contains(ctrl))
			{
				return ((TextboxValidatorProvidedProperties) m_props[ctrl]).MinValue;
			}
			else
			{
				return string.Empty;
			}
		}

		public void SetMinValue(TextBox ctrl, string value)
		{
			GetAddControl(ctrl).MinValue = value;
		}
		#endregion

		#region 最大值属性
		[DefaultValue("")]
		[Description("验证范围的最大值")]
		[Category("数据验证")]
		public string GetMaxValue(TextBox ctrl)
		{
			if (m_props.Contains(ctrl))
			{
				return ((TextboxValidatorProvidedProperties) m_props[ctrl]).MaxValue;
			}
			else
			{
				return string.Empty;
			}
		}

		public void SetMaxValue(TextBox ctrl, string value)
		{
			GetAddControl(ctrl).MaxValue = value;
		}
		#endregion

		#region 是否验证为空属性
		[DefaultValue("")]
		[Category("数据验证")]
		[Description("是否验证为空")]
		public bool GetRequired(TextBox ctrl)
		{
			if (m_props.Contains(ctrl))
			{
				return ((TextboxValidatorProvidedProperties) m_props[ctrl]).Required;
			}
			else
			{
				return false;
			}
		}

		public void SetRequired(TextBox ctrl, Boolean value)
		{	
			GetAddControl(ctrl).Required = value;
		}
		#endregion

		#region 正则表达式属性
		[DefaultValue("")]
		[Description("正则表达式数据验证")]
		[Category("数据验证")]
		public string GetRegularExpression(TextBox ctrl)
		{
			if (m_props.Contains(ctrl))
			{
				return ((TextboxValidatorProvidedProperties) m_props[ctrl]).RegularExpression;
			}
			else
			{
				return string.Empty;
			}
		}

		public void SetRegularExpression(TextBox ctrl, string value)
		{
			GetAddControl(ctrl).RegularExpression = value;
		}
		#endregion
	    
		#region 是否允许将回车键转换为TAB键属性
		[Description("是否允许将回车键转换为TAB键")]
		[Category("数据验证")]
		[DefaultValue(false)]
		public bool GetEnableEnterToTab(TextBox ctrl) 
		{
			// The && short-circuits, so an unregistered box reads as false without indexing the
			// table.
			return (m_props.Contains(ctrl) && ((TextboxValidatorProvidedProperties) m_props[ctrl]).EnableEnterToTab);
		}

		public void SetEnableEnterToTab(TextBox ctrl, Boolean value)
		{
			GetAddControl(ctrl).EnableEnterToTab = value;
		}
		#endregion
		
		//键盘控制
		private void ctrl_KeyUp(object sender, KeyEventArgs e)
		{
			Control ctrl = (Control)sender;
			// Runs on every key release, so the error indicator follows the text while the user
			// types rather than only on leaving the box.
			this.ProcessError(ctrl);
		}
        
		//数据验证
		private void ctrl_Validating(object sender, CancelEventArgs e)
		{
			Control ctrl = (Control)sender;
			// e.Cancel is never set, so an invalid box does not keep the focus; the error is only
			// displayed.
			this.ProcessError(ctrl);
		}
		
		//处理事件
		private void ProcessError(Control ctrl)
		{
			string error = this.GetErrorMessage(ctrl);
			
			if (this.errorProvider !=null)
			{
				this.errorProvider.SetError(ctrl, error);
			}
			if (error == string.Empty)
			{
				// Color.Empty lets the box fall back to its default back color, which clears any
				// InvalidBackColor left from an earlier failure.
				ctrl.BackColor = Color.Empty;
			}
			else
			{
				if (this.InvalidBackColor != Color.Empty)
				{
					ctrl.BackColor = this.InvalidBackColor;
				}
			}
		}

		//回车键响应变成Tab键
		private void ctrl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Handled stops the TextBox from processing Enter itself, and the queued Tab
				// keystroke moves focus to the next control in tab order.
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		//得到错误信息
		public string GetErrorMessage(Control ctrl)
		{	
			TextboxValidatorProvidedProperties cProps = (TextboxValidatorProvidedProperties) m_props[ctrl];
			string show = string.Empty;
			// The returned message is prefixed by this label. For example, with DisplayName unset
			// and Name "txtAge", the message starts with "txtAge".
			if (string.IsNullOrEmpty(cProps.DisplayName))
			{
				
				show = ctrl.Name;
			}
			else
			{
				show = cProps.DisplayName;
			}
			
			string text = ctrl.Text;
			// Empty text ends the checks here. A box that is not Required passes even if it has a
			// data type, pattern or range set.
			if (text.Length == 0)
			{
				if (cProps.Required)
				{
					
					return(show = show + "必须填写!   ");
				}
				else
				{
					return(show=string.Empty);
				}
			}
            
			Type[] types = {typeof(string), typeof(byte), typeof(int), typeof(float), typeof(double), typeof(decimal),typeof(System.DateTime)};
			// The enum's numeric value indexes this array, so the enum members must follow the
			// array's order. For example, a DataType whose value is 2 selects int.
			Type type = types[Convert.ToInt32(cProps.DataType)];
	        
			object value;

			try
			{
				// Parse failures raise an exception that the catch below turns into the generic
				// message. For example, "300" for ByteType overflows, and "abc" for Int32Type is a
				// format error.
				value = Convert.ChangeType(text, type);
				switch (cProps.DataType)
				{
					case DataTypeConstants.ByteType:
						if (!(value is byte))
							return (show = show + "需要填写字符");
						break;
					case DataTypeConstants.Int32Type:
						if (!(value is int))
							return (show = show + "需要填写整数");
						break;
					case DataTypeConstants.SingleType:
						if (!(value is float))
							return (show = show +"需要填写单精整数");
						break;
					case DataTypeConstants.DoubleType:
						if (!(value is double))
							return (show = show + "需要填写双精整数");
						break;
					case DataTypeConstants.DecimalType:
						if (!(value is decimal))
							return (show = show + "需要填写货币类型");
						break;
					case DataTypeConstants.DateTimeType:
						if (!(value is DateTime))
							return (show = show + "需要填写日期类型");
						break;
				}
			}
			catch
			{
				return (show = show + "你输入了非法字符类型");
			}
            //正则表达式
			if (cProps.RegularExpression.Length > 0)
			{
				// The pattern is built outside the try, so an invalid pattern throws to the
				// caller. IsMatch succeeds on a match anywhere in the text unless the pattern is
				// anchored. For example, "\d" accepts "a1".
				Regex rx = new Regex(cProps.RegularExpression);
				if (!(rx.IsMatch(text)))
					return(show = show + "输入正确的格式");
			}

			if (value != null)
			{
				// StringType has no case in either switch, so MinValue and MaxValue have no effect
				// on string boxes.
				if (cProps.MinValue.Length > 0)
				{
                    //检查最小值
					switch (cProps.DataType)
					{
						case DataTypeConstants.ByteType:
							// The bound text is parsed with the same target type on every call. A
							// bound that cannot be parsed throws here, outside the try. The test
							// is inclusive: with Int32Type and MinValue "10", the text "9" fails
							// and "10" passes.
							if ((byte) Convert.ChangeType(value, type) < (byte) Convert.ChangeType(cProps.MinValue, type))
								return (show = show + "填写的值过小");
							break;
						case DataTypeConstants.Int32Type:
							if ((int) Convert.ChangeType(value, type) < (int) Convert.ChangeType(cProps.MinValue, type))
								return (show = show + "填写的值过小");
							break;
						case DataTypeConstants.SingleType:
							if ((float) Convert.ChangeType(value, type) < (float) Convert.ChangeType(cProps.MinValue, type))
								return (show = show + "填写的值过小");
							break;
						case DataTypeConstants.DoubleType:
							if ((double) Convert.ChangeType(value, type) < (double) Convert.ChangeType(cProps.MinValue, type))
								return (show = show + "填写的值过小");
							break;
						case DataTypeConstants.DecimalType:
							if ((decimal) Convert.ChangeType(value, type) < (decimal) Convert.ChangeType(cProps.MinValue, type))
								return (show = show + "填写的值过小");
							break;
						case DataTypeConstants.DateTimeType:
							if ((DateTime) Convert.ChangeType(value, type) < (DateTime) Convert.ChangeType(cProps.MinValue, type))
								return (show = show + "填写的值过小");
							break;
					}
				}

				if (cProps.MaxValue.Length > 0)
				{
                    //检查最大值
					switch (cProps.DataType)
					{
						case DataTypeConstants.ByteType:
							// These are inclusive upper bounds, mirroring the minimum checks. For
							// example, with MaxValue "100", the text "100" passes and "101" fails.
							if ((byte) Convert.ChangeType(value, type) > (byte) Convert.ChangeType(cProps.MaxValue, type))
								return (show = show + "填写的值过大");
							break;
						case DataTypeConstants.Int32Type:
							if ((int) Convert.ChangeType(value, type) > (int) Convert.ChangeType(cProps.MaxValue, type))
								return (show = show + "填写的值过大");
							break;
						case DataTypeConstants.SingleType:
							if ((float) Convert.ChangeType(value, type) > (float) Convert.ChangeType(cProps.MaxValue, type))
								return (show = show + "填写的值过大");
							break;
						case DataTypeConstants.DoubleType:
							if ((double) Convert.ChangeType(value, type) > (double) Convert.ChangeType(cProps.MaxValue, type))
								return (show = show + "填写的值过大");
							break;
						case DataTypeConstants.DecimalType:
							if ((decimal) Convert.ChangeType(value, type) > (decimal) Convert.ChangeType(cProps.MaxValue, type))
								return (show = show + "填写的值过大");
							break;
						case DataTypeConstants.DateTimeType:
							if ((DateTime) Convert.ChangeType(value, type) > (DateTime) Convert.ChangeType(cProps.MaxValue, type))
								return (show = show + "填写的值过大");
							break;
					}
				}
			}           

			return(show=string.Empty);
		}

		//错误提示
		public bool ValidationSummary()
		{
			string txtError = string.Empty;
			
			// Hashtable keys come back in no fixed order, so the order of lines in the summary is
			// not guaranteed.
			foreach (Control ctrl in m_props.Keys)
			{	
				// Only failing boxes are passed to ProcessError, so a box that is now valid keeps
				// whatever indicator it showed earlier.
				if (this.GetErrorMessage(ctrl) != string.Empty)
				{
					// GetErrorMessage is called a second time here to get the text. Each failure
					// becomes one line of the message box.
					txtError = txtError + this.GetErrorMessage(ctrl) + "\n";
					this.ProcessError(ctrl);
				}

			}
		  
			if (txtError != string.Empty)
			{
				// Shown only when at least one box fails. The method returns false in that case
				// and true otherwise.
				MessageBox.Show(txtError,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			else
			{			
				return true;
			}
		}

		//验证是否通过
		public bool ValidationPass()
		{
			// Returns false at the first failing box and shows nothing, which suits a silent check
			// before saving.
			foreach (Control ctrl in m_props.Keys)
			{	
				if (this.GetErrorMessage(ctrl) != string.Empty)
				{
					return false;
				}
			}
			return true;
		}
		
		//扩张Texgbox
		public bool CanExtend(object extendee)
		{
			// Only TextBox instances receive the provided properties in the designer's property
			// grid.
			return (extendee is TextBox);
		}

	}//End -- public class TextboxValidator : System.ComponentModel.Component,IExtenderProvider
}//End -- namespace Cyribex.ComponentLibrary
