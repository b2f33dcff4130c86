/*
 * Maps one sibling-discount row onto fields and back. InitFromReader fills every field from a
 * reader by column position, and the FillParameters methods hand values over for saving. Insert
 * and update send the same six values in the same order, and update adds ID as a seventh. PC and
 * USR come from the Database at save time, not from the fields, and UPD is read but never sent.
 * FillProperties and FillTypes describe those six values in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{

    [Serializable]
    public abstract class tblDescontoIrmaos : DBEntityBase<Sige3Database> 
    {
        #region Inicializações

        public tblDescontoIrmaos(Sige3Database Database)
            : base(Database)
        {}

        #endregion

        #region Variáveis

        private long _ID = 0;
        private Deleteds _deleted = (Deleteds)0;
        private int _NumeroIrmaos = 0;
        private double _Valor = 0;
        private string _Nome = "";
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _USR = 0;
        private long _PC = 0;

        #endregion

        #region Propriedades

        public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

        public virtual int NumeroIrmaos
		{
			get { return _NumeroIrmaos; }
			set
            { 
                _NumeroIrmaos = value; 
            }
		}

        public virtual double Valor
		{
			get { return _Valor; }
			set
            { 
                _Valor = value; 
            }
		}

        public virtual string Nome
		{
			get { return _Nome; }
			set
            { 
                _Nome = value; 
            }
		}

        public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

        public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
        #endregion

        #region Metodos

        /// <summary>
        /// Values follow alphabetical column order and line up with FillProperties and FillTypes
        /// entry by entry. For example, position 3 is Database.GetPC() here, "PC" in FillProperties
        /// and typeof(long) in FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int)(deleted));
			Parameters.Add(_Nome);
			Parameters.Add(_NumeroIrmaos);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
        }

        /// <summary>
        /// The same six values as insert, then ID last to identify the row to change.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add((int)(deleted));
			Parameters.Add(_Nome);
			Parameters.Add(_NumeroIrmaos);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(ID);
        }

        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
            // Reads eight columns by ordinal, also alphabetical, including ID and UPD, which the
            // parameter lists omit. A result set in another order would put values into the wrong
            // fields. The method returns true in every case.
            _deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_NumeroIrmaos = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			_Valor = dr.GetDouble(7);
			return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("NumeroIrmaos");
			propriedades.Add("PC");
			propriedades.Add("USR");
			propriedades.Add("Valor");
        }

        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
        }
        #endregion
    }
}
