/*
 * Represents one portal information entry, adding defaults, typed access to the image type and
 * save-time validation on top of its table base. A new instance starts as not deleted, of type
 * Fotografia, linked to location key 1, with its presentation window opening and closing at the
 * current moment. CanUpdate checks its rules in a fixed order and stores the first failure in
 * Error, which ErrorMsg turns into resource text. GetByID and GetListInstance tie the entity to
 * its list class.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;

namespace QuabeLor.Business.PortalInformacao
{
    public class PortalInformacao : tblPortalInformacao
    {
        #region Constructor
        public PortalInformacao(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = Sige3AppBase.Now;
            USR = 0;
            PC = 0;

            TipoImagem = TipoImagems.Fotografia;
            refPortalChaveLocalizacao = 1;
            FimApresentacao = Sige3AppBase.Now;
            InicioApresentacao = Sige3AppBase.Now;

        }
        #endregion

        /// <summary>
        /// Hides the integer column behind the TipoImagems enum: reads cast the stored int to the
        /// enum, and writes store the enum's int value.
        /// </summary>
        public new TipoImagems TipoImagem
        {
            get { return (TipoImagems)base.TipoImagem; }
            set { base.TipoImagem = (int)value; }
        }
        /// <summary>
        /// Exposes the same stored column as a raw int, so this property and TipoImagem always read
        /// and write one value.
        /// </summary>
        public int TipoImagemAsInt
        {
            get { return base.TipoImagem; }
            set { base.TipoImagem = value; }
        }
        /// <summary>
        /// Overwrite
        /// </summary>
        public new long ID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }

        #region Clone

        /// <summary>
        /// Clones this PortalInformacao object
        /// </summary>
        /// <returns></returns>
        public PortalInformacao Clone()
        {
            return (PortalInformacao)this.MemberwiseClone();
        }
        #endregion

        #region Object Compare Methods

        /// <summary>
        /// Equality is by ID only: two instances with the same ID compare equal even if their other
        /// fields differ.
        /// </summary>
        public bool Equals(PortalInformacao item)
        {
            if (item == null)
                return false;
            else
                return item.ID == this.ID;
        }
        #endregion

        #region Error Methods
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.TituloNull: return QuabeLor.Strings.MioResources.O_titulo_nao_pode_ser_vazio;
                case Errors.DataInicioMaiorDataFim: return QuabeLor.Strings.MioResources.DataInicioMaiorDataFim;
            }

            return "";
        }
        public enum Errors
        {
            none,
            TituloNull,
            DataInicioMaiorDataFim
        }
        #endregion

        #region Validation

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Each check runs only while no earlier one has failed, so an entry with an empty
            // title and a bad window reports TituloNull alone.
            if (NoError && string.IsNullOrEmpty(Titulo))
                Error = Errors.TituloNull;
            // The date rule is skipped when SemValidade is set; otherwise it fails when comparing
            // FimApresentacao against InicioApresentacao yields 1.
            if (NoError && !SemValidade && MioCompare.Dates(FimApresentacao, InicioApresentacao) == 1)
                Error = Errors.DataInicioMaiorDataFim;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region New Instances Methods

        public static PortalInformacao GetByID(Sige3Database db, long ID)
        {
            PortalInformacao item = new PortalInformacao(db);
            if (!item.Select(ID)) return null;
            return item;
        }
        #endregion

        #region Specific Methods
        public override IDBEntityListBase GetListInstance()
        {
            return new PortalInformacaoList(Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion
    }
}
