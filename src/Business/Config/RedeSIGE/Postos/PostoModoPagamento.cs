/*
 * Links a Posto to a ModoPagamento in one stored record. Both references are keys, refPosto and
 * refModoPagamento, with the loaded objects cached lazily in _posto and _ModoPagamento. The
 * overridden key setters clear the matching cache so the next read reloads. PostoNome and ModoNome
 * expose the names of the linked objects, falling back to an empty string when a link does not
 * resolve. PostoModoPagamentoList.GetByPosto loads every link of one Posto from the shared
 * application database.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data;

using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoModoPagamento : corPostoModoPagamento
    {
        /// <summary>
        /// Posto cache; cleared whenever refPosto is assigned.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        #region Constructors
        public PostoModoPagamento(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        #region Child Objects
        public Posto Posto
        {
            get { return GetPosto(); }
            set { SetPosto(value); }
        }
        /// <summary>
        /// Queries once per key; a null result is not cached, so an unresolved key is looked up
        /// again on every read.
        /// </summary>
        private Posto GetPosto()
        {
            if (_posto!=null)
                return _posto;
            else
            {
                _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetByID(Database, refPosto);
                return _posto;
            }                
        }
        /// <summary>
        /// Stores the key only: null becomes 0, otherwise value.PostoID. The object passed in is
        /// not cached and will be reloaded on the next read.
        /// </summary>
        private void SetPosto(Posto value)
        {
            if (value==null)
                refPosto = 0;
            else
                refPosto = value.PostoID;
        }
        public override long refPosto {get{return base.refPosto;}
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }

        /// <summary>
        /// ModoPagamento cache, cleared by the refModoPagamento setter.
        /// </summary>
        private QuabeLor.Business.Documentos.ModoPagamento _ModoPagamento;
        public QuabeLor.Business.Documentos.ModoPagamento ModoPagamento
        {
            get { return GetModoPagamento(); }
            set { SetModoPagamento(value); }
        }
        private QuabeLor.Business.Documentos.ModoPagamento GetModoPagamento()
        {
            if (_ModoPagamento!=null)
                return _ModoPagamento;
            else
            {
                _ModoPagamento = QuabeLor.Business.Documentos.ModoPagamento.GetByID(Database, refModoPagamento);
                return _ModoPagamento;
            }                
        }
        /// <summary>
        /// The key taken here is value.ID, and null writes 0. As with SetPosto, the setter clears
        /// the cache rather than keeping the given object.
        /// </summary>
        private void SetModoPagamento(QuabeLor.Business.Documentos.ModoPagamento value)
        {
            if (value==null)
                refModoPagamento = 0;
            else
                refModoPagamento = value.ID;
        }
        /// <summary>
        /// Clearing the cache here keeps the loaded object tied to the current key, whether the key
        /// is set directly or through the ModoPagamento property.
        /// </summary>
        public override long refModoPagamento {get{return base.refModoPagamento;}
            set
            {
                base.refModoPagamento = value;
                _ModoPagamento = null;
            }
        }

        #endregion
        #region Custom Methods
        /// <summary>
        /// Shallow copy: the clone shares both cached objects with the original.
        /// </summary>
        public PostoModoPagamento Clone()
        {
            return (PostoModoPagamento) MemberwiseClone();
        }
        /// <summary>
        /// Equality compares record IDs only, so unsaved records (ID 0) are all equal to one
        /// another.
        /// </summary>
        public bool Equals(PostoModoPagamento obj)
        {
            if (obj == null)
                return false;
            else
                return (obj.ID == ID);
        }

        #endregion
        #region Error Handling
        public enum Errors
        {
            none,
        }
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }
        public override bool NoError { get { return (Error == Errors.none); } }
        /// <summary>
        /// Nothing is validated; both CanUpdate and CanDelete reset Error and always report
        /// success.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new PostoModoPagamentoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// ID 0 means the link has not been stored yet, so it is inserted; otherwise the existing
        /// row is updated.
        /// </summary>
        internal void InsertorUpdate()
        {
            if (ID == 0) Insert(); else Update();
        }

        /// <summary>
        /// Reading this may trigger a database load through the Posto getter. It returns an empty
        /// string when refPosto is 0 or does not resolve.
        /// </summary>
        public string PostoNome
        {
            get
            {
                if (this.Posto == null) return "";
                return this.Posto.Nome;
            }
        }

        /// <summary>
        /// Same pattern as PostoNome: loads ModoPagamento on demand and returns an empty string
        /// when it cannot be found.
        /// </summary>
        public string ModoNome
        {
            get
            {
                if (ModoPagamento == null) return "";
                return ModoPagamento.Nome;
            }
        }
    }

    public class PostoModoPagamentoList : corPostoModoPagamentoList<PostoModoPagamento>
    {
        public PostoModoPagamentoList(Sige3Database db) : base(db) { }

        protected override PostoModoPagamento CreateItem(Sige3Database database)
        {
            return new PostoModoPagamento(database);
        }

        #region Data Access
        #endregion


        #region Public Methods
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int i = 0; i < Count; i++)
                res.Add(this[i]);
            return res;
        }

        public PostoModoPagamentoList Clone()
        {
            return (PostoModoPagamentoList)MemberwiseClone();
        }

        #endregion

        #region Statics
        public bool Contains(PostoModoPagamento item)
        {
            return IndexOf(item) != -1;
        }
        /// <summary>
        /// Linear scan that stops at the first matching ID; returns -1 when there is no match.
        /// </summary>
        public int IndexOfID(long ID)
    	{
        	int result = -1;
        	for (int i = 0; (i < Count) && (result == -1); i++)
            	if (this[i].ID == ID)
                	result = i;
        	return result;
    	}
    	public int IndexOf(PostoModoPagamento item)
    	{
        	if (item == null)
        	    return -1;
        	else
            	return IndexOfID(item.ID);
    	}
        #endregion

        /// <summary>
        /// Always returns a list bound to the shared application database. A null Posto gives an
        /// empty list without a query; otherwise rows are selected by p.ID.
        /// </summary>
        public static PostoModoPagamentoList GetByPosto(Posto p)
        {
            var res = new PostoModoPagamentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (p == null)
                return res;
            res.SelectRowByPosto(p.ID);
            return res;
        }
    }
}
