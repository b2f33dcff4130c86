/*
 * Reads a single-column result of access reasons, one string per row, into entities loaded by a
 * view-style list. The entity derives from DBEBase rather than DBEntityBase and overrides only
 * reading and the property and type descriptions. It has no ID, no deleted flag and no insert or
 * update parameters.
 */
namespace QuabeLor.Data.Sige3
{
#region Resharper
// ReSharper disable All
#endregion

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    [Serializable]
    public abstract class tblMotivoAcesso
        : DBEBase<Sige3Database>
    {
        private string _Motivo = "";

        public tblMotivoAcesso(Sige3Database Database) : base(Database) { }
        public virtual string Motivo
        {
            get { return _Motivo; }
            set { _Motivo = value; }
        }
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Motivo = dr.GetString(0);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Motivo");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
        }

    }

    /// <summary>
    /// Derives from DBViewBase and loads every row through one stored procedure.
    /// </summary>
    [Serializable]
    public abstract class tblMotivoAcessoList<T>
        : DBViewBase<T, Sige3Database>
        where T : tblMotivoAcesso
    {
        public tblMotivoAcessoList(Sige3Database Database) : base(Database) { }
        public void SelectAll1()
        {
            LoadFromSP("tblMotivoAcesso_clist_SelectAll1");
        }
    }
}
