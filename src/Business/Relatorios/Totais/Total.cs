/*
 * Wraps one rptTotais row and adds a Grupo and a Fonte that load lazily through refGrupo and
 * refFont. Each reference has an overridden setter that clears its cache, so the next read reloads
 * the record from Database. Tipo presents the stored int column as TotaisTipos, and TipoAsInt
 * exposes the raw value. CanUpdate sets Error to the first failing rule, and ErrorMsg turns that
 * into a resource message. GetHeightLinha gets a line height from the font size.
 */
namespace QuabeLor.Business.Relatorios.Totais
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Business.Relatorios.Enums;
    using QuabeLor.Business.Relatorios.Fontes;
    using QuabeLor.Business.Relatorios.Grupos;
    using QuabeLor.Business.Relatorios.Businesses;
    using QuabeLor.Strings;
    using QuabeLor.Types;

    public class Total : rptTotais, ITotal
    {
        /// <summary>
        /// Caches for the records behind refGrupo and refFont; each stays null until first read and
        /// is reset by its id setter.
        /// </summary>
        private Grupo _Grupo;
        private Fonte _Fonte;


        public enum Errors
        {
            none = 0,
            Grupo = 1,
            Designacao = 2,
        }

        public Total.Errors Error;

        [NonSerialized]
        TotalBusiness _business;

        public Total(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            // Format starts empty instead of null.
            Format = "";
        }


        public Grupo Grupo
        {
            get
            {
                if (_Grupo == null)
                    _Grupo = Grupo.GetByID(Database, refGrupo);
                return _Grupo;
            }

            // Only the id is stored. The refGrupo setter clears the cache, so the next get reloads
            // the group from the database rather than returning the object that was passed in. A
            // null value stores id 0.
            set
            {
                if (value == null)
                    refGrupo = 0;
                else
                    refGrupo = value.ID;
            }
        }


        public string GrupoNome
        { get { return Grupo != null ? Grupo.Designacao : ""; } }

        public override long refGrupo
        {
            get { return base.refGrupo; }
            set
            {
                base.refGrupo = value;
                _Grupo = null;
            }
        }


        public IFonte IFonte
        { get { return GetFonte(); } }

        public Fonte Fonte
        { get { return GetFonte(); } }

        /// <summary>
        /// When Fonte.GetByID returns null, nothing is cached and every call queries the database
        /// again.
        /// </summary>
        public Fonte GetFonte()
        {
            if (_Fonte == null)
                _Fonte = Fonte.GetByID(Database, refFont);
            return _Fonte;
        }

        public override long refFont
        {
            get { return base.refFont; }
            set
            {
                base.refFont = value;
                _Fonte = null;
            }
        }



        /// <summary>
        /// Casts the stored int without a range check, so an int with no matching TotaisTipos
        /// member still comes back as that number.
        /// </summary>
        public TotaisTipos Tipo
        {
            get { return (TotaisTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public Total Clone()
        { return (Total)MemberwiseClone(); }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Any error without a case, including none, gives an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {

                case Errors.Grupo:
                    return MioResources.É_necessário_escolher_um_grupo;
                case Errors.Designacao:
                    return MioResources.Tem_de_introduzir_uma_designaçao;
            }
            return "";
        }

        public override bool NoError
        { get { return Error == Errors.none; } }

        /// <summary>
        /// Each check runs only while no error is set, so only the first failure is kept. With
        /// refGrupo 0 and an empty Designacao, Error ends up as Grupo, not Designacao.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refGrupo == 0)
                Error = Errors.Grupo;
            if (NoError && Designacao.Length == 0)
                Error = Errors.Designacao;

            return Error == Errors.none;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return Error == Errors.none;
        }

        static public Total GetByID(Sige3Database db, long ID)
        {
            Total l = new Total(db);
            if (!l.Select(ID))
                return null;
            return l;
        }


        /// <summary>
        /// Half the font size, using integer division: TamanhoLetra 11 gives 5. It gives 0 when no
        /// font is found.
        /// </summary>
        internal int GetHeightLinha()
        {
            if (Fonte != null)
                return Fonte.TamanhoLetra / 2;
            else
                return 0;
        }
        public override IDBEntityListBase GetListInstance()
        { return new TotalList(Database); }

        public override string DisplayName
        { get { return Designacao; ; } }

        public TotalBusinessBase GetBusiness() { if (_business == null) _business = new TotalBusiness(this); return _business; }
    }
}
