/*
 * Read-only mapping of a row of three integers. The entity derives from DBEBase and defines no
 * parameter methods, so it is filled only by InitFromReader. The list class loads rows through a
 * stored procedure that takes a month and a year.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblTotaisUtilizadoresSIGA : DBEBase<Sige3Database>
    {
        private Int32 _UtilizadorSIGA = 0;
        private Int32 _ContaSIGA = 0;
        private Int32 _SaldoSIGA = 0;

        public tblTotaisUtilizadoresSIGA(Sige3Database Database)
            : base(Database)
        {
        }

        public virtual Int32 UtilizadorSIGA
        {
            get
            {
                return _UtilizadorSIGA;
            }
            set
            {
                _UtilizadorSIGA = value;
            }
        }

        public virtual Int32 ContaSIGA
        {
            get
            {
                return _ContaSIGA;
            }
            set
            {
                _ContaSIGA = value;
            }
        }

        public virtual Int32 SaldoSIGA
        {
            get
            {
                return _SaldoSIGA;
            }
            set
            {
                _SaldoSIGA = value;
            }
        }



        /// <summary>
        /// Takes UtilizadorSIGA, ContaSIGA and SaldoSIGA from ordinals 0, 1 and 2. This is not the
        /// alphabetical order used in FillProperties, so the procedure must return its columns in
        /// exactly this order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _UtilizadorSIGA = dr.GetInt32(0);
            _ContaSIGA = dr.GetInt32(1);
            _SaldoSIGA = dr.GetInt32(2);

            return true;
        }


        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("ContaSIGA");
            propriedades.Add("SaldoSIGA");
            propriedades.Add("UtilizadorSIGA");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
        }
    }


    [Serializable]
    public abstract class tblTotaisUtilizadoresSIGAList<T> : DBViewBase<T, Sige3Database> where T : tblTotaisUtilizadoresSIGA
    {
        public tblTotaisUtilizadoresSIGAList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Passes mes and then ano to the procedure. Swapping the arguments changes what the
        /// procedure receives.
        /// </summary>
        public void Select(int mes, int ano)
        {
            LoadFromSP("tblTotaisUtilizadoresSIGA_clist_Select", mes, ano);
        }
    }
}
