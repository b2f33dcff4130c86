/*
 * Represents one Z report for a point of sale and operator. Reports are numbered in sequence per
 * point of sale, and each one groups the documents that Create gathers. The record reaches its
 * Posto, Operador and document list through caches that load on first read. The overridden
 * reference setters clear the matching cache, so a changed id is loaded again on the next read.
 * CanUpdate and CanDelete set Error, which ErrorMsg turns into text, and they rely on the static
 * checks in ListagemZList. Create works inside a transaction governed by TransStart and returns a
 * ListagemZResult instead of throwing.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos.ListagensZ
{
    public class ListagemZ : tblListagemZ
    {
        /// <summary>
        /// Validation outcome kept in Error; none means the last CanUpdate or CanDelete found
        /// nothing wrong.
        /// </summary>
        public enum Errors
        {
            none,
            PostoNull,
            OperadorNull,
            DataInvalida,
            NumeroInvalido,
            ListagemInstercalar,
        }

        private Operador _operador;
        private DocumentoList _documentos;
        /// <summary>
        /// Set by CanUpdate and CanDelete, and read by NoError and ErrorMsg().
        /// </summary>
        public Errors Error;

        /// <summary>
        /// Fills a record not yet inserted: it is not deleted, both timestamps are MioTime.Now, and
        /// every reference and the number start at zero until the caller assigns them.
        /// </summary>
        public ListagemZ(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;

            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refPosto = 0;
            Data = MioTime.Now;
            Num = 0;
            refOperador = 0;
            
        }

        public Posto Posto
        {
            get
            {
                return GetPosto();
            }
            set
            {
                SetPosto(value);
            }
        }

        private Posto _posto;
        /// <summary>
        /// Loads the Posto on first read and keeps it. When Select(refPosto) fails the cache stays
        /// null, so each later read tries the lookup again.
        /// </summary>
        private Posto GetPosto()
        {
            if (_posto != null)
                return _posto;
            else
            {
                _posto = new Posto(Database);
                if (!_posto.Select(refPosto))
                    _posto = null;

                return _posto;
            }

        }

        /// <summary>
        /// Only the id is stored, and null writes 0. The refPosto setter then clears the cache, so
        /// the next read loads from the database instead of returning value itself.
        /// </summary>
        private void SetPosto(Posto value)
        {
            if (value == null)
                this.refPosto = 0;
            else
                this.refPosto = value.PostoID;
        }

        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                base.refPosto = value;
                // Dropping the cache keeps Posto consistent with the id, however the id was
                // changed.
                _posto = null;
            }
        }

        public string PostoNome
        {
            get
            {
                // A point of sale that cannot be loaded gives an empty name.
                if (Posto == null)
                    return "";
                else
                    return Posto.Nome;
            }
        }

        public Operador Operador
        {
            get
            {
                return GetOperador();
            }
            set
            {
                SetOperador(value);
            }
        }

        /// <summary>
        /// Same lazy load as GetPosto, keyed by refOperador.
        /// </summary>
        private Operador GetOperador()
        {
            if (_operador != null)
                return _operador;
            else
            {
                _operador = new Operador(Database);
                if (!_operador.Select(refOperador))
                    _operador = null;

                return _operador;
            }

        }

        private void SetOperador(Operador value)
        {
            if (value == null)
                this.refOperador = 0;
            else
                this.refOperador = value.OperadorID;
        }
        /// <summary>
        /// Clears the cached Operador on every id change, as refPosto does for Posto.
        /// </summary>
        public override long refOperador { get => base.refOperador; set { base.refOperador = value; _operador = null; } }

        public string OperadorNome
        {
            get
            {
                if (Operador == null)
                    return "";
                else
                    return Operador.Nome;
            }
        }


        public DocumentoList Documentos
        {
            get
            {
                return GetDocumentos();
            }
        }

        /// <summary>
        /// Loads the linked documents once. Later changes to those links are not seen until
        /// DocumentosRefresh clears the cache.
        /// </summary>
        private DocumentoList GetDocumentos()
        {
            if (_documentos != null)
                return _documentos;
            else
            {
                _documentos = new DocumentoList(Database);
                _documentos.SelectByListagemZ(this);

                return _documentos;
            }
        }

        public void DocumentosRefresh()
        {
            _documentos = null;
        }

        public string DataAsStr
        {
            get
            {
                return MioConv.DateToStr(Data, "");
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached Posto, Operador and document list objects with
        /// this instance.
        /// </summary>
        public ListagemZ Clone()
        {
            return (ListagemZ)base.MemberwiseClone();
        }

        /// <summary>
        /// Identity is ListagemZID alone; no other field is compared.
        /// </summary>
        public bool Equals(ListagemZ obj)
        {
            if (obj == null)
                return false;
            else
                return obj.ListagemZID == ListagemZID;
        }

        /// <summary>
        /// Soft delete. Only a report accepted by CanDelete goes ahead; its documents are detached
        /// first, and then the row is kept but marked Deleted.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete())
                return false;

            DeleteDocs();
            deleted = Deleteds.Deleted;

            return UpdateRow();
        }

        /// <summary>
        /// Reads the linked documents afresh rather than from the cache, and clears each one's
        /// refListagemZ. The loop stops at the first failed UpdateRow, which leaves earlier
        /// documents detached and later ones untouched. The result says whether every update
        /// succeeded.
        /// </summary>
        public bool DeleteDocs()
        {
            DocumentoList docs = new DocumentoList(Database);
            docs.SelectByListagemZ(this);
            bool ok = true;

            for (int i = 0; i < docs.Count && ok; i++)
            {
                docs[i].refListagemZ = 0;
                ok = docs[i].UpdateRow();
            }

            return ok;
        }


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PostoNull:
                    return MioResources.Tem_de_indicar_um_posto;
                case Errors.OperadorNull:
                    return MioResources.Tem_de_indicar_um_operador;
                case Errors.DataInvalida:
                    return MioResources.Data_inválida;
                case Errors.NumeroInvalido:
                    return MioResources.NumeroInvalido;
                case Errors.ListagemInstercalar:
                    return MioResources.Nao_pode_eliminar_listagens_intercalares;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Each check is guarded by NoError, so they run in order and stop at the first failure: a
        /// point of sale must be set, ListagemZList.DataValida must accept the date, and the number
        /// must not belong to another report of the same point of sale.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError)
            {
                if (refPosto == 0)
                    Error = Errors.PostoNull;
            }

            if (NoError)
            {
                if (!ListagemZList.DataValida(this))
                    Error = Errors.DataInvalida;
            }

            if (NoError)
            {
                if (!ListagemZList.NumValid(this))
                    Error = Errors.NumeroInvalido;
            }

            return NoError;

        }

        /// <summary>
        /// Only a report that ListagemZList.IsLast accepts can be deleted; otherwise Error becomes
        /// ListagemInstercalar.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            if (NoError)
            {
                if (!ListagemZList.IsLast(this))
                    Error = Errors.ListagemInstercalar;
            }

            return NoError;
        }

        /// <summary>
        /// Uses the application's current database, point of sale, operator and time.
        /// </summary>
        public static ListagemZResult Create(bool TransStart)
        {
            return Create(TransStart, Sige3AppBase.Database, MioApplication.PostoPC, MioApplication.Operador, Sige3AppBase.Now);

        }

        public static ListagemZResult Create(bool TransStart, Posto posto)
        {
            return Create(TransStart, Sige3AppBase.Database, posto, MioApplication.Operador, Sige3AppBase.Now);
        }

        /// <summary>
        /// Checks the arguments and gathers the documents for the point of sale and date before
        /// writing anything. Each early exit rolls back and returns its reason. Any exception is
        /// caught, rolled back and returned inside the result.
        /// </summary>
        public static ListagemZResult Create(bool TransStart, Sige3Database db, Posto posto, Operador operador, DateTime data)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            try
            {

                if (posto == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new ListagemZResult(ListagemZResult.Results.PostoNull);
                }

                if (operador == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new ListagemZResult(ListagemZResult.Results.OperadorNull);
                }

                // With no documents to gather no report is inserted, so Create never writes an
                // empty report.
                DocumentoList docList = DocumentoList.SelectToNewListZ(Sige3AppBase.Database, posto, data);
                if (docList.Count == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new ListagemZResult(ListagemZResult.Results.DocumentoListNull);
                }


                ListagemZ lz = new ListagemZ(db);
                lz.Posto = posto;
                lz.Operador = operador;
                // The stored date is the current time; data above is used only to choose the
                // documents.
                lz.Data = Sige3AppBase.Now;

                // Numbers run per point of sale, so Posto must be set before this call. The first
                // report of a point of sale gets 1; otherwise the last number plus one, so 7
                // follows 6.
                lz.Num = ListagemZList.GetNextNum(lz);

                // Inserted before linking, so the documents are attached to a record that is
                // already written.
                lz.Insert();
                docList.UpdateListagemZ(lz);

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);

                return new ListagemZResult(lz);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new ListagemZResult(ex);
            }
        }

        
        /// <summary>
        /// Lets the base class obtain the matching list type.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new ListagemZList(Database);
        }


        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
