using System;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Relatorios.Desenhos;
using QuabeLor.Business.Relatorios.Fontes;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    // Classe base para manipulação de caixas de dados em áreas de design de formulários ou relatórios
    public class CaixaDado : QuabeLor.Data.Sige3.rptDesignCaixaDados, ICaixaDado
    {
        /// <summary>
        /// Lazy cache of the font, cleared whenever refFont changes.
        /// </summary>
        private Fontes.Fonte _Fonte;
        public Errors Error;

        public enum Errors
        {
            none,
            Tamanho,
        }

        [NonSerialized]
        private CaixaDadoBusiness _business;

        /// <summary>
        /// -1 means not loaded yet from the linked Caixadados drawing.
        /// </summary>
        int _TipoLocal = -1;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public CaixaDado(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // New boxes start as not deleted, stamped with the current time, with user and machine
            // 0.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Tipo

        public TipoLocais TipoLocal
        {
            get
            {
                if (_TipoLocal == -1)
                {
                    // Finds the drawing of type Caixadados that points at this box. With none
                    // found, -1 stays and is cast as it is, and the lookup repeats on each read.
                    Desenho d = Desenho.GetByTipoRefID(Sige3AppBase.Database, DesenhoTipos.Caixadados, this.ID);
                    if (d != null)
                        _TipoLocal = d.TipoLocalAsInt;
                }
                return (TipoLocais)_TipoLocal;
            }
            set
            {
                // A value set here wins over the drawing lookup from then on.
                _TipoLocal = (int)value;
            }
        }

        public int TipoLocalAsInt
        {
            get { return (int)this.TipoLocal; }
            // Stores the raw integer without checking it against TipoLocais.
            set { _TipoLocal = value; }
        }

        #endregion
        /// <summary>
        /// Fonte da caixa de dados
        /// </summary>
        public Fontes.Fonte Fonte
        {
            get
            {
                // Loaded once; a missing font is queried again on every read.
                if (_Fonte == null)
                    _Fonte = Fontes.Fonte.GetByID(this.Database, this.refFont);
                return _Fonte;
            }
            set
            {
                // A null font is stored as reference 0.
                if (value == null)
                    this.refFont = 0;
                else
                    this.refFont = value.ID;
            }
        }
        public override long refFont
        {
            get { return base.refFont; }
            set
            {
                // Reset so Fonte reloads for the new reference.
                base.refFont = value;
                _Fonte = null;
            }
        }

        /// <summary>
        /// Retorna cópia do CaixaDado atual
        /// </summary>
        /// <returns>retorna CaixaDado</returns>
        public CaixaDado Clone()
        {
            // Shallow copy sharing the cached font and business objects.
            return (CaixaDado)this.MemberwiseClone();
        }
        /// <summary>
        /// Retorna mensagem de erro
        /// </summary>
        /// <returns>mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Retorna mensagem de erro
        /// </summary>
        /// <param name="error">enum do erro</param>
        /// <returns>mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                // The resource text refers to a line size; it is the message used for a zero
                // Tamanho.
                case Errors.Tamanho: return MioResources.O_tamanho_da_linha_nao_pode_ser_0;
            }
            return "";
        }
        /// <summary>
        /// Retorna true caso não tenha error
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }
        /// <summary>
        /// Antes de salvar é feita as devidas verificações para ver se não esqueceu de preencher alguma propriedade
        /// </summary>
        /// <returns>retorna falso caso tenha error</returns>
        public override bool CanUpdate()
        {
            // Clears the old result, then rejects a box whose Tamanho is 0. Negative sizes pass.
            Error = Errors.none;
            if (NoError && (Tamanho == 0))
                Error = Errors.Tamanho;

            return (Error == Errors.none);
        }
        /// <summary>
        /// Antes de deletar é feito as devidas verificações caos seja necessário fazer antes de deletar
        /// </summary>
        /// <returns>retorna falso caso tenha error</returns>
        public override bool CanDelete()
        {
            // Deleting has no preconditions.
            Error = Errors.none;
            return (Error == Errors.none);
        }
        #region GetByID
        /// <summary>
        /// Retorna um CaixaDado selecionado pelo ID
        /// </summary>
        /// <param name="db">Database a ser utilizado</param>
        /// <param name="ID">ID do CaixaDado</param>
        /// <returns>retorna CaixaDado</returns>
        public static CaixaDado GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            CaixaDado o = new CaixaDado(db);
            // Returns null when the row is not found.
            if (!o.Select(ID))
                return null;
            return o;
        }
        #endregion

        #region Informações específica para controle de listas
        public override IDBEntityListBase GetListInstance()
        {
            return new CaixaDadoList(this.Database);
        }

        public override string DisplayName
        {
            // Lists show the box by its Designacao, unlike the other entities, which show empty
            // text.
            get { return this.Designacao; }
        }

        #endregion
        #region CaixaDadoBusiness Implementation

        public CaixaDadoBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new CaixaDadoBusiness(this);
            return _business;
        }

        #endregion

        public void GetByID(long id)
        {
            // Loads into a local object that is discarded; this instance is not changed.
            CaixaDado CaixaDado = new CaixaDado(Sige3AppBase.Database);
            CaixaDado.Select(id);
        }

        /// <summary>
        /// Explicit interface member that exposes the same lazily loaded font through IFonte.
        /// </summary>
        IFonte ICaixaDado.Fonte
        {
            get { return this.Fonte; }
        }
    }
}
