/*
 * Holds one balance row, with UtilizadorID, Data, Processo, NomeCompleto and a decimal Saldo, read
 * from a reader by column position. It describes its properties and their types to DBEBase through
 * two lists that pair by index. The list class fills itself through SelectAllNegativo, which takes
 * a single date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
	public abstract class tblUtilizadorInfoSaldo : DBEBase<Sige3Database>
	{
        public tblUtilizadorInfoSaldo(Sige3Database Database)
            :
            base(Database)
        {
        }
        private long _UtilizadorID = 0;
        /// <summary>
        /// Until InitFromReader runs, Data holds 1 January 1800 and the other fields hold zero or
        /// an empty string.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private long _Processo = 0;
        private string _NomeCompleto = "";
        private decimal _Saldo = 0;

        public virtual long UtilizadorID
        {
            get
            {
                return _UtilizadorID;
            }
            set
            {
                _UtilizadorID = value;
            }
        }
        public virtual DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
        public virtual long Processo
        {
            get
            {
                return _Processo;
            }
            set
            {
                _Processo = value;
            }
        }
        public virtual string NomeCompleto
        {
            get
            {
                return _NomeCompleto;
            }
            set
            {
                _NomeCompleto = value;
            }
        }
        public virtual decimal Saldo
        {
            get
            {
                return _Saldo;
            }
            set
            {
                _Saldo = value;
            }
        }
        /// <summary>
        /// Columns must arrive as UtilizadorID, Data, Processo, NomeCompleto, Saldo at ordinals 0
        /// to 4. Saldo is read with GetDecimal, so the amount keeps decimal precision instead of
        /// passing through a floating type.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
                _UtilizadorID = dr.GetInt64(0);
                _Data = dr.GetDateTime(1);
                _Processo = dr.GetInt64(2);
                _NomeCompleto = dr.GetString(3);
                _Saldo = dr.GetDecimal(4);
			return true;
		}
		/// <summary>
		/// Alphabetical names, which differ from the reader's column order; FillTypes must follow
		/// this sequence.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("Data");
            propriedades.Add("NomeCompleto");
            propriedades.Add("Processo");
            propriedades.Add("Saldo");
            propriedades.Add("UtilizadorID");
		}
		/// <summary>
		/// Pairs by index with FillProperties: Data DateTime, NomeCompleto string, Processo long,
		/// Saldo decimal, UtilizadorID long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
		}
    }
	
	[Serializable()]
	public abstract class tblUtilizadorInfoSaldoList<T> : DBViewBase<T,Sige3Database> where T : tblUtilizadorInfoSaldo
	{
        public tblUtilizadorInfoSaldoList(Sige3Database Database)
            :
            base(Database)
        {
        }
        /// <summary>
        /// The date is forwarded to LoadFromSP as given, with no conversion here.
        /// </summary>
        public void SelectAllNegativo(DateTime data)
        {
            LoadFromSP("tblUtilizadorInfoSaldo_clist_SelectAllNegativo", data);
        }
    }
}
