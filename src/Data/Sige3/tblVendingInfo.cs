/*
 * Maps a read-only tblVendingInfo row of seven text and number columns with no ID, and loads lists
 * of such rows for one day through one stored procedure. It has no parameter builders, so rows are
 * only ever read. Its reader takes columns in a fixed order that is not alphabetical, while
 * FillProperties and FillTypes are alphabetical.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{


    [Serializable]
    public abstract class tblVendingInfo : DBEBase<Sige3Database>
    {
        /// <summary>
        /// Data and Hora are held as strings, not DateTime, so any date arithmetic needs them
        /// parsed first; like the other strings, they start empty.
        /// </summary>
        private String _Data = "";
        private String _Hora = "";
        private String _Codigo = "";
        private Double _Quant = 0;
        private String _Unidade = "";
        private Int64 _Processo = 0;
        private String _Nome = "";


        public tblVendingInfo(Sige3Database Database) : base(Database)
        {
        }

        public virtual String Data
        {
            get { return this._Data; }
            set { _Data = value;  }
        }

        public virtual String Hora
        {
            get { return this._Hora; }
            set { _Hora = value;  }
        }

        public virtual String Codigo
        {
            get { return this._Codigo; }
            set { _Codigo = value;  }
        }

        public virtual Double Quant
        {
            get { return this._Quant; }
            set { _Quant = value;  }
        }

        public virtual String Unidade
        {
            get { return this._Unidade; }
            set { _Unidade = value;  }
        }

        public virtual Int64 Processo
        {
            get { return this._Processo; }
            set { _Processo = value;  }
        }

        public virtual String Nome
        {
            get { return this._Nome; }
            set { _Nome = value;  }
        }




        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Ordinals are Data 0, Hora 1, Codigo 2, Quant 3, Unidade 4, Processo 5, Nome 6. This
            // is not the alphabetical order of FillProperties, so the query has to return columns
            // in this order.
            this._Data = dr.GetString(0);
            this._Hora = dr.GetString(1);
            this._Codigo = dr.GetString(2);
            this._Quant = dr.GetDouble(3);
            this._Unidade = dr.GetString(4);
            this._Processo = dr.GetInt64(5);
            this._Nome = dr.GetString(6);
            return true;
        }

        protected override void FillProperties(List<String> propriedades)
        {
            // Alphabetical names pair by index with FillTypes: four String entries, then Processo
            // as Int64, Quant as Double and Unidade as String.
            propriedades.Add("Codigo");
            propriedades.Add("Data");
            propriedades.Add("Hora");
            propriedades.Add("Nome");
            propriedades.Add("Processo");
            propriedades.Add("Quant");
            propriedades.Add("Unidade");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Double));
            tipos.Add(typeof(String));
        }
    }



    [Serializable]
    public abstract class tblVendingInfoList<T> : DBViewBase<T, Sige3Database> where T : tblVendingInfo
    {
        public tblVendingInfoList(Sige3Database Database) : base(Database)
        {
        }


        /// <summary>
        /// Dia is a DateTime even though the row holds its date as text, and it is passed unchanged
        /// to LoadFromSP.
        /// </summary>
        public void SelectByDia(DateTime Dia)
        {
            LoadFromSP("tblVendingInfo_clist_SelectByDia", Dia);
        }



    }



}
