/*
 * Maps a twelve-column result row onto an entity for Sige3Database, carrying record-keeping
 * fields, name and code strings, reference keys and a decimal total. InitFromReader copies columns
 * by fixed position into the backing fields, so the query's column order must match it exactly.
 * FillProperties and FillTypes form two parallel lists: names in alphabetical order, with each
 * type at the same index as its name. That order is independent of the reader's column order.
 */
using QuabeLor;
using System;
using System.Data;
using System.Text;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblInovarMovimentosPorFamilia:DBEBase<Sige3Database>
    {
        public tblInovarMovimentosPorFamilia(Sige3Database Database):base(Database) { }
        

        private long _ID = 0;
        public virtual long ID{get{ return _ID; }set { _ID = value; }}
        private int _deleted = 0;
        public virtual int deleted{get{ return _deleted; }set { _deleted = value; }}
        /// <summary>
        /// Starts at a fixed early date rather than the type's default value until a row is read.
        /// </summary>
        private DateTime _UPD =new DateTime(1800,1,1);
        public virtual DateTime UPD{get{ return _UPD; }set { _UPD = value; }}
        private long _USR = 0;
        public virtual long USR{get{ return _USR; }set { _USR = value; }}
        private long _PC = 0;
        public virtual long PC{get{ return _PC; }set { _PC = value; }}
        private string _Nome = "";
        public virtual string Nome{get{ return _Nome; }set { _Nome = value; }}
        private long _refSectorIRS = 0;
        public virtual long refSectorIRS{get{ return _refSectorIRS; }set { _refSectorIRS = value; }}
        private string _Codigo = "";
        public virtual string Codigo{get{ return _Codigo; }set { _Codigo = value; }}
        private long _refEntidade = 0;
        public virtual long refEntidade{get{ return _refEntidade; }set { _refEntidade = value; }}
        private string _ExternalID = "";
        public virtual string ExternalID{get{ return _ExternalID; }set { _ExternalID = value; }}
        private decimal _Total = 0;
        public virtual decimal Total{get{ return _Total; }set { _Total = value; }}
        private long _refFamilia = 0;
        public virtual long refFamilia{get{ return _refFamilia; }set { _refFamilia = value; }}
        protected override bool InitFromReader(IMioDataReader dr)
        { _ID=dr.GetInt64(0);
      _deleted=dr.GetInt32(1);
      _UPD=dr.GetDateTime(2);
      _USR=dr.GetInt64(3);
      _PC=dr.GetInt64(4);
      // Columns 5, 7 and 9 overwrite the empty-string defaults with whatever the reader returns
      // for those positions.
      _Nome=dr.GetString(5);
      _refSectorIRS=dr.GetInt64(6);
      _Codigo=dr.GetString(7);
      _refEntidade=dr.GetInt64(8);
      _ExternalID=dr.GetString(9);
      _Total=dr.GetDecimal(10);
      _refFamilia=dr.GetInt64(11);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Codigo");
            propriedades.Add("deleted");
            propriedades.Add("ExternalID");
            propriedades.Add("ID");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refEntidade");
            propriedades.Add("refFamilia");
            propriedades.Add("refSectorIRS");
            propriedades.Add("Total");
            propriedades.Add("USR");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            // Example: index 1 is int for "deleted" and index 9 is decimal for "Total"; adding a
            // name in FillProperties means inserting its type at the same index here.
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
        }
    }
}
