/*
 * Checks the DAL factory: each of its twenty-two creation methods must return an object from the
 * Cyribex.AccessDAL namespace, and a second call must give back that same object.
 */
using System;
using Cyribex.DALFactory;
using Xunit;

namespace Cyribex.Tests
{
    public class FactoryTests
    {
        [Fact]
        public void DataAccessCreatesEveryDalObjectOncePerClass()
        {
            Func<object>[] creators =
            {
                DataAccess.CreateProduct, DataAccess.CreateComboBoxItems, DataAccess.CreateTechnic, DataAccess.CreateCard,
                DataAccess.CreateCard_Technic, DataAccess.CreateDeduct, DataAccess.CreateEmployee, DataAccess.CreateCustomer,
                DataAccess.CreateBusiness, DataAccess.CreateSysInfo, DataAccess.CreateSMSInfo, DataAccess.CreateQuery,
                DataAccess.CreateUserManage, DataAccess.CreateWorkTime, DataAccess.CreateWorkAttendance, DataAccess.CreateCustomer_Card,
                DataAccess.CreateCustomer_Card_Technic, DataAccess.CreateExpense, DataAccess.CreateStock, DataAccess.CreateStock_List,
                DataAccess.CreateStock_List_Mx, DataAccess.CreatePromotion
            };
            foreach (Func<object> create in creators)
            {
                object first = create();
                Assert.NotNull(first);
                Assert.Equal("Cyribex.AccessDAL", first.GetType().Namespace);
                // Same, not Equal: the second call has to hand back the instance made by the first
                // rather than build a new one.
                Assert.Same(first, create());
            }
        }
    }
}
