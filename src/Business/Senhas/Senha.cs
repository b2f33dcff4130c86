/*
 * Defines Senha records and SenhaList, the list that loads them, on top of generated tbl base
 * classes backed by Sige3Database. A Senha must reference a SenhaProcessamento before it can be
 * saved. Insert and Update both run CanUpdate first, then draw a number through SenhaNumero.NewNum
 * for the processing's Tipo and stamp operator and state date before the base save. The linked
 * processing is loaded lazily and cached. Anular and Devolver release the Senha records tied to a
 * document, and Reimprimir issues a freshly numbered copy of an existing one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Senhas
{
    public class SenhaList : tblSenhaList<Senha>
    {
        public SenhaList(Sige3Database db) : base(db) { }

        protected override Senha CreateItem(Sige3Database database)
        {
            return new Senha(database);
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, so adding to or removing from the result
        /// leaves this list unchanged.
        /// </summary>
        public System.Collections.Generic.List<object> AsGeneric { get { return GetAsGeneric(); } }

        
        private System.Collections.Generic.List<object> GetAsGeneric()
        {
            System.Collections.Generic.List<object> res = new System.Collections.Generic.List<object> ();
            for (int i = 0; i < this.Count; i++)
                res.Add(this[i]);
            return res;
        }
        /// <summary>
        /// MemberwiseClone is shallow: reference fields are shared with the original, not copied.
        /// </summary>
        public SenhaList Clone()
        {
            return (SenhaList)this.MemberwiseClone();
        }

        /// <summary>
        /// Matches by ID, so a different object with the same ID counts as contained; null gives
        /// false.
        /// </summary>
        public bool Contains(Senha item)
        {
            return !(IndexOf(item) == -1);
        }
        /// <summary>
        /// Linear scan that stops at the first matching ID; returns -1 when nothing matches or the
        /// list is empty.
        /// </summary>
        public int IndexOfID(System.Int64 ID)
        {
            int res = -1;
            for (int i = 0; i < this.Count && res == -1; i++)
            {
                if (this[i].ID == ID) res = i;
            }
            return res;
        }

        public int IndexOf(Senha item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        public bool Contains(System.Int64 ID)
        {
            return (IndexOfID(ID) >= 0);
        }

        public string ItemTypeName { get { return this.ItemType.Name; } }
        public System.Type ItemType { get { return typeof(Senha); } }

        public static SenhaList SelectByEstadoTipos(System.Int32 tipo, System.Int32 estado, System.DateTime di, System.DateTime df)
        {
            SenhaList res = new SenhaList(Sige3AppBase.Database);
            res.SelectRowByEstadoTipos (tipo, estado, di, df);
            return res;
        }

        public static SenhaList GetByProcessamento(SenhaProcessamento p)
        {
            SenhaList res = new SenhaList(Sige3AppBase.Database);
            // A null processing yields an empty list without running a query.
            if (p == null) return res;
            res.SelectRowByProcessamento(p.ID);
            return res;
        }

        /// <summary>
        /// Returns true for a null document or when no Senha references it; otherwise every linked
        /// Senha must be Utilizada and is passed through Devolver.
        /// </summary>
        internal static bool Anular(Documento docorigem)
        {
            if(docorigem == null) return true;
            SenhaList l = new SenhaList (Sige3AppBase.Database);
            l.SelectRowByDocumento (docorigem.DocumentoID);
            for (int i = 0; i < l.Count; i++)
            {
                // Stops at the first failure, but Senha records already passed through Devolver
                // earlier in the loop have been saved and stay returned.
                if (l[i].Estado != SenhaEstados.Utilizada) return false;
                if (!l[i].Devolver()) return false;
            }
            return true;
        }
    }

    public class Senha : tblSenha
    {
        public enum Errors
        {
            none,
            SenhaProcessamento,
        }

        /// <summary>
        /// New records start not deleted, with UPD at the current time, USR and PC at zero, and
        /// valid for a single day.
        /// </summary>
        public Senha(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            IsDiaUnico = true;
        }

        public string DataEmissaoAsStr { get { return MioConv.DateToStr (this.DataEmissao); } }

        public string DataEstadoAsStr { get { return MioConv.DateToStr (this.DataEstado); } }

        /// <summary>
        /// A single-day Senha shows only DataInicio; a range becomes " de &lt;inicio&gt; a
        /// &lt;fim&gt;", with a leading space.
        /// </summary>
        public string Validade
        {
	        get
	        {
                if (IsDiaUnico) return MioConv.DateToStr(this.DataInicio);
                return " de " + MioConv.DateToStr(this.DataInicio) + " a " + MioConv.DateToStr(this.DataFim);
	        }
        }

        /// <summary>
        /// A single-day Senha is valid only when MioCompare.Dates finds d equal to DataInicio;
        /// otherwise it is rejected when either comparison below returns a negative value.
        /// </summary>
        public bool IsValido(DateTime d)
        {
            if(IsDiaUnico) return MioCompare.Dates (d, DataInicio) == 0;
            if (MioCompare.Dates(DataInicio, d) < 0) return false;
            if (MioCompare.Dates(d, DataFim) < 0) return false;
            return true;
        }

        private SenhaProcessamento _senhap;

        /// <summary>
        /// Loaded once from refSenhaProcessamento and cached; assigning refSenhaProcessamento
        /// directly later does not reload the cached object.
        /// </summary>
        public SenhaProcessamento Processamento
        {
            get
            {
                if (_senhap != null) return _senhap;
                _senhap = SenhaProcessamento.GetByID (refSenhaProcessamento);
                return _senhap;
            }
            // Keeps refSenhaProcessamento in step with the object, using 0 when set to null.
            set { _senhap = value; if (_senhap != null) refSenhaProcessamento = _senhap.ID; else refSenhaProcessamento = 0; }

        }

        public string Nome { get { if (Processamento != null) return Processamento.Nome; return ""; } } 

        private SenhaNumero _senhanumero;

        [DescriptionAttribute("Messagem relativa ao ultimo erro ocorrido"), CategoryAttribute("Errors")]
        public Errors Error = new Errors();

        public SenhaEstados Estado
        {
            get { return (SenhaEstados)base.Estado; }
            set { base.Estado = (int)value; }
        }

        public int EstadoAsInt
        {
            get { return base.Estado; }
            set { base.Estado = value; }
        }

        public string SerieNum { get { return Serie + "/" + Numero.ToString(); } }

        public Senha Clone()
        {
            return (Senha)this.MemberwiseClone();
        }

        public bool Equals(Senha Senha)
        {
            if (Senha == null) return false;
            return Senha.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.SenhaProcessamento: return Strings.MioResources.ErroSenhaProcessametno;
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Resets Error on each call, so only the current check is reported; a zero
        /// refSenhaProcessamento blocks saving.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refSenhaProcessamento == 0) Error = Errors.SenhaProcessamento;
            return NoError;
        }

        /// <summary>
        /// Returns 0 without saving when validation fails or no number row is returned; otherwise
        /// the number, series, barcode, operator and both dates are filled before the base insert.
        /// </summary>
        public override System.Int64 Insert()
        {
            if (!CanUpdate()) return 0;
            _senhanumero = SenhaNumero.NewNum(Processamento.Tipo);
            if (_senhanumero == null) return 0;

            // Series is the Tipo enum name followed by the current year, and SerieNum later
            // appends "/" and Numero.
            Serie = Processamento.Tipo.ToString() + Sige3AppBase.Now.Year.ToString();
            Numero = _senhanumero.Numero;
            // An existing barcode is kept; only an empty one is fetched from the properties
            // provider.
            if (string.IsNullOrEmpty (CodigoBarras))
                CodigoBarras = GetCodigoBarras();
            refOperador = MioApplication.Operador.ID;
            DataEstado = Sige3AppBase.Now;
            DataEmissao = Sige3AppBase.Now;
            return base.Insert();
        }

        private string GetCodigoBarras()
        {
            // A database null comes back as an empty string.
            object codigo = Sige3AppBase.Database.PropertiesProvider.GetSenhaCodigoBarras();
            if (codigo == DBNull.Value) return "";
            return (string)codigo;
        }

        /// <summary>
        /// Draws a number only for records still at 0, and restamps DataEstado but leaves
        /// DataEmissao and Serie as they were.
        /// </summary>
        public override bool Update()
        {
            if (!CanUpdate()) return false;
            if (Numero == 0)
            {
                _senhanumero = SenhaNumero.NewNum(Processamento.Tipo);
                if (_senhanumero == null) return false;
                Numero = _senhanumero.Numero;
            }
            refOperador = MioApplication.Operador.ID;
            DataEstado = Sige3AppBase.Now;
            return base.Update();
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new SenhaList (this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Creates and inserts a new Emitida Senha with the same processing, validity and value; it
        /// gets its own number, and the source record is not modified. Returns null if the insert
        /// fails.
        /// </summary>
        public Senha Reimprimir()
        {
            Senha s = new Senha (Sige3AppBase.Database );
            s.refSenhaProcessamento = this.refSenhaProcessamento;
	        s.Estado = SenhaEstados.Emitida;
	        s.DataInicio = this.DataInicio ;
	        s.DataFim = this.DataFim ;
	        s.IsDiaUnico = this.IsDiaUnico;
	        s.Valor = this.Valor ;
	        // Links the copy to its source, for example Serie "ABC" and Numero 15 give "ABC/15".
	        s.SerieOrigem = this.SerieNum ;

            if (s.Insert() > 0) return s;
            return null;
        }

        /// <summary>
        /// Returns the first row found for the code, or null when none match.
        /// </summary>
        public static Senha GetByCodigo(string codigo)
        {
            SenhaList l = new SenhaList (Sige3AppBase.Database );
            l.SelectRowByCodigo (codigo);
            if(l.Count == 0) return null;
            return l[0];
        }

        /// <summary>
        /// Clears the document link and resets the state to Emitida, then saves through Update,
        /// which restamps operator and DataEstado.
        /// </summary>
        internal bool Devolver()
        {
            refDocumento = 0;
	        Estado = SenhaEstados.Emitida;
	        return Update();
        }
    }
}
