/*
 * Entity and list types for vending info rows. VendingInfo converts to itself for ICanBeConverted
 * and compares by ID. VendingInfoList supplies a new VendingInfo for each row the base list loads.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Vendings
{
    public class VendingInfo : tblVendingInfo, QuabeLor.ICanBeConverted, QuabeLor.IEntityWithID
    {
        public VendingInfo(Sige3Database db)
            : base(db)
        {
        }

        #region ICanBeConverted Members

        /// <summary>
        /// Returns the same instance, not a copy.
        /// </summary>
        public object Convert()
        {
            return this;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return (obj as VendingInfo).ID == this.ID;
        }

        #region IEntityWithID Members

        public long ID
        {
            get { return ID; }
        }

        #endregion
    }

    public class VendingInfoList : tblVendingInfoList<VendingInfo>, QuabeLor.IListWithID
    {
        public VendingInfoList(Sige3Database db)
            : base(db)
        {
        }


        /// <summary>
        /// Factory that the base list calls to create each item, bound to the given database.
        /// </summary>
        protected override VendingInfo CreateItem(Sige3Database database)
        {
            return new VendingInfo(database);
        }
    }
}
