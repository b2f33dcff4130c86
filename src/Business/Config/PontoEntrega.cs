/*
 * Defines the delivery point entity, whose description is both its required field and its display
 * name. CanUpdate records a missing description in Error, which NoError and ErrorMsg then report,
 * while CanDelete always allows removal. PontoEntregaList can load all rows or wrap objects
 * already fetched elsewhere.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using NLog;
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
namespace QuabeLor.Business.Config
{
    public class PontoEntrega : tblPontoEntrega
    {
        public enum Errors
        {
            none, NomeError, ServerNameError
        }
        Errors Error;

        public PontoEntrega(Sige3Database db)
            : base(db) { }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeError:
                    return MioResources.É_necessário_introduzir_uma_designaçao;
            }
            return "";
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Descricao is the only field checked; null and empty both fail.
            if (NoError && String.IsNullOrEmpty(Descricao)) Error = Errors.NomeError;
            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion is never blocked; Error is only reset.
            Error = Errors.none;
            return NoError;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new PontoEntregaList(Database);
        }

        public override string DisplayName
        {
            get { return Descricao; }
        }
    }

    public class PontoEntregaList : tblPontoEntregaList<PontoEntrega>
    {
        public PontoEntregaList(Sige3Database db) : base(db) { }

        protected override PontoEntrega CreateItem(Sige3Database database)
        {
            return new PontoEntrega(database);
        }

        /// <summary>
        /// Casts each element in order, so an element that is not a PontoEntrega throws
        /// InvalidCastException and no list is returned.
        /// </summary>
        public static PontoEntregaList FromGeneric(Sige3Database database, List<Object> lista)
        {
            PontoEntregaList items = new PontoEntregaList(database);
            for (int i = 0; i < lista.Count; i++) items.Add((PontoEntrega)lista[i]);
            return items;
        }

        public static PontoEntregaList GetAll()
        {
            PontoEntregaList items = new PontoEntregaList(Sige3AppBase.Database);
            items.SelectAll();
            return items;
        }
    }
}
