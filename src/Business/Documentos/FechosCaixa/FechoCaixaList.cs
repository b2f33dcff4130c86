/*
 * Typed list of FechoCaixa rows with lookup by ID and static loaders by Plano, by posto and date
 * range, or all rows ordered by Data descending. Each loader creates a fresh list, runs one base
 * select and returns the list, or its first row for the "Last" variants. The Plano-based loaders
 * return an empty list or do nothing when plano is null, except SelectLastByPlanoTipo, which needs
 * a non-null plano. The list derives from List<FechoCaixa>, so Sort, RemoveAll and Capacity are
 * the standard ones.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Business.Planos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Types;
using QuabeLor.Business.Entidades;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixaList : tblFechoCaixaList<FechoCaixa>
    {
        public FechoCaixaList(Sige3Database db)
            : base(db)
        {
        }

        protected override FechoCaixa CreateItem(Sige3Database database)
        {
            return new FechoCaixa(database);
        }

        public FechoCaixaList Clone()
        {
            // MemberwiseClone shares the original's item array. Setting Capacity to a different
            // size makes List<T> allocate a new array for the clone, so adding to or removing from
            // one list does not affect the other. The FechoCaixa items themselves are still
            // shared.
            FechoCaixaList clone = (FechoCaixaList) MemberwiseClone();
            clone.Capacity = Capacity + 1;
            return clone;
        }

        public bool Contains(FechoCaixa item)
        {
            return IndexOf(item) != -1;
        }

        public void SelectLastByPlano(Plano plano)
        {
            // A null plano leaves the list unchanged.
            if (plano == null) return;
            SelectLastByPlano(plano.PlanoID);
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Returns the index of the first row with that FechoCaixaID, or -1.
            for (int a = 0; a < Count && ret == -1; a++)
                if (this[a].FechoCaixaID == ID)
                    ret = a;
            return ret;
        }

        public int IndexOf(FechoCaixa item)
        {
            if (item == null ) return -1;
            return IndexOfID(item.FechoCaixaID);
        }

        public List<object> AsGeneric
        {
            get
            {
                List<object> resultado = new List<object>();

                for (int a = 0; a < Count; a++)
                    resultado.Add( this[a]);

                return resultado;
            }
        }

        public static FechoCaixaList SelectByPlano(Sige3Database db, Plano plano)
        {
            FechoCaixaList resultado = new FechoCaixaList(db);
            // Returns an empty list rather than null when plano is null.
            if (plano == null) return resultado;
            resultado.SelectByPlano(plano.PlanoID);
            return resultado;
        }

        public static FechoCaixaList GetByPlanoFechos(Plano plano)
        {
            FechoCaixaList resultado = new FechoCaixaList(Sige3AppBase.Database);
            if (plano == null) return resultado;
            resultado.SelectByrefPlanoFechos(plano.PlanoID);
            return resultado;
        }

        public static FechoCaixa SelectLastByPlano(Sige3Database db, Plano plano)
        {
            FechoCaixaList resultado = new FechoCaixaList(db);
            resultado.SelectLastByPlano(plano);
            // Gives the first loaded row, or null when the query returned nothing.
            if (resultado.Count == 0) return null;
            return resultado[0];
        }

        public static FechoCaixa SelectLastByPlanoTipo(QuabeLor.Data.Sige3.Sige3Database db, Plano plano, FechoCaixaTipos tipo)
        {
            FechoCaixaList resultado = new FechoCaixaList(db);
            // plano is dereferenced, so it must be non-null. tipo is passed as its int value.
            resultado.SelectLastByPlanoTipo(plano.PlanoID, (int)tipo);
            if (resultado.Count == 0) return null;
            return resultado[0];
        }

        public void SortById()
        {
            // Despite the name, this orders by Data ascending through CompID.
            Sort(CompID);
        }

        public int CompID(FechoCaixa fc1, FechoCaixa fc2)
        {
            return fc1.Data.CompareTo(fc2.Data);
        }

        internal static List<FechoCaixa> GetByDatasPosto(DateTime inicio, DateTime fim, long PostoID)
        {
            FechoCaixaList resultado = new FechoCaixaList(Sige3AppBase.Database);
            resultado.SelectByDatasPosto(inicio, fim, PostoID);
            return resultado;
        }

        public static List<FechoCaixa> GetByDatasPostoTipo(DateTime inicio, DateTime fim, long PostoID, FechoCaixaTipos fechoCaixaTipo)
        {
            FechoCaixaList resultado = new FechoCaixaList(Sige3AppBase.Database);
            resultado.SelectByDatasPosto(inicio, fim, PostoID);
            // The tipo filter runs in memory after loading every FechoCaixa of the posto in the
            // range. Example: if 3 Tipo A rows and 2 Tipo B rows load, asking for Tipo A leaves 3.
            resultado.RemoveAll(p => p.Tipo != fechoCaixaTipo);
            return resultado;
        }
        public static FechoCaixaList SelectAllOrderByDataDesc()
        {
            FechoCaixaList resultado = new FechoCaixaList(Sige3AppBase.Database);
            resultado.SelectRowAllOrderByDataDesc();
            return resultado;
        }
     }
}
