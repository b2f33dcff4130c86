/*
 * Cost vector entity whose twenty stored components, V0 to V19, are exposed together as a double
 * array through Value. There are no validation rules: CanUpdate, CanDelete and NoError always
 * report success, and ErrorMsg is empty. GetByProduto gets a product's vector through
 * VectorCustoList, which reads it from the product object instead of querying.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Vectores
{
    public class VectorCusto : tblVectorCusto
    {
        /// <summary>
        /// Public and writable, but GetValue and SetValue always work with 20 elements, whatever
        /// this field holds.
        /// </summary>
        public static int Size = 20;

        #region Constructor
        public VectorCusto(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        /// <summary>
        /// Each get returns a new array, so writing to one of its elements changes nothing stored;
        /// assign a whole array through the setter to store new values.
        /// </summary>
        public double[] Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        #region GetSetValue

        private double[] GetValue()
        {
            double[] list = new double[20];
            
            list[0] = this.V0;
            list[1] = this.V1;
            list[2] = this.V2;
            list[3] = this.V3;
            list[4] = this.V4;
            list[5] = this.V5;
            list[6] = this.V6;
            list[7] = this.V7;
            list[8] = this.V8;
            list[9] = this.V9;
            list[10] = this.V10;
            list[11] = this.V11;
            list[12] = this.V12;
            list[13] = this.V13;
            list[14] = this.V14;
            list[15] = this.V15;
            list[16] = this.V16;
            list[17] = this.V17;
            list[18] = this.V18;
            list[19] = this.V19;

            return list;
        }

        /// <summary>
        /// value must have at least 20 elements. A shorter array throws IndexOutOfRangeException
        /// partway through, after the earlier components have already been changed. Elements past
        /// index 19 are ignored.
        /// </summary>
        private void SetValue(double[] value)
        {
            V0 = value[0];
            V1 = value[1];
            V2 = value[2];
            V3 = value[3];
            V4 = value[4];
            V5 = value[5];
            V6 = value[6];
            V7 = value[7];
            V8 = value[8];
            V9 = value[9];
            V10 = value[10];
            V11 = value[11];
            V12 = value[12];
            V13 = value[13];
            V14 = value[14];
            V15 = value[15];
            V16 = value[16];
            V17 = value[17];
            V18 = value[18];
            V19 = value[19];
        }

        #endregion

        #region Clone

        /// <summary>
        /// Shallow copy made with MemberwiseClone.
        /// </summary>
        public VectorCusto Clone()
        {
            return (VectorCusto)base.MemberwiseClone();
        }
        #endregion

        #region Static

        public static double Disabled
        {
            get { return -999; }
        }

        #region GetByProduto

        /// <summary>
        /// Returns null when database or produto is null, or when the product has no vector.
        /// </summary>
        public static VectorCusto GetByProduto(Sige3Database database, Produto produto)
        {
            if (database == null || produto == null)
                return null;

            VectorCustoList list = new VectorCustoList(database);
            list.SelectByProduto(produto);
            if (list.Count == 0)
                return null;

            return list[0];
        }
        #endregion


        #endregion


        public override IDBEntityListBase GetListInstance()
        {
            return new VectorCustoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #region Safe delete


        public override bool CanDelete()
        {
            return true;
        }
        #endregion

        #region Safe update
        public override bool CanUpdate()
        {
            return true;
        }
        #endregion

        #region Errors
        public override string ErrorMsg()
        {
            return "";
        }
        public override bool NoError
        {
            get { return true; }
        }
        #endregion
    }
}
