/*
 * Holds one report field row and adds validation, cached lookups and ordering on top of the
 * rptCampo data class. Grupo, FonteCampo and FonteLinha load their records by ID on first read and
 * cache them. Each matching ref setter clears that cache, so the next read reloads. CanUpdate runs
 * its checks in a fixed order and leaves the first failure in Error, which ErrorMsg turns into a
 * resource string.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Business.Relatorios.Grupos;
using QuabeLor.Business.Relatorios.Fontes;
using QuabeLor.Business.Relatorios.Enums;

using QuabeLor.Business.Relatorios.Businesses;


namespace QuabeLor.Business.Relatorios.Campos
{
	public class Campo : QuabeLor.Data.Sige3.rptCampo, ICampo
	{
        /// <summary>
        /// Caches loaded on demand from refGrupo, refFont and refFontLinha. A lookup that returns
        /// null is not remembered, so it is retried on every read.
        /// </summary>
        private Grupo _Grupo;
        private Fonte _FonteCampo;

        private Fonte _FonteLinha;
		public enum Errors { none, Grupo, Designacao, Tamanho, Ordem };
		public Errors Error;
        [NonSerialized]
        private CampoBusiness _business;
	
		public Campo(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
			this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;
            this.refFont = 0;
            this.refFontLinha = 0;

            // Ordem starts at -1 until a position is assigned. Format starts empty, so CleanFormat
            // returns an empty string.
            this.Ordem = -1;
            this.Format = "";
		}
		public override long refGrupo
		{
			get
			{
				return base.refGrupo;
			}
			set
			{
				// Clearing the cache keeps Grupo in step with the ID. Without it, a changed
				// refGrupo would still return the old group.
				base.refGrupo = value;
				_Grupo = null;
			}
		}
		public Grupo Grupo
		{
			get 
			{ 
				if (_Grupo == null)
					_Grupo = Grupo.GetByID(this.Database, this.refGrupo);
				return _Grupo; 
			}
			set
			{
				// A null group is stored as ID 0, which CanUpdate rejects with Errors.Grupo.
				if (value == null)
					this.refGrupo = 0;
				else
					this.refGrupo = value.ID;
			}
		}
		public string GrupoNome
		{
			get { return (this.Grupo == null ? "" : this.Grupo.Designacao); }
		}
	
		public override long refFont
		{
			get
			{
				return base.refFont;
			}
			set
			{
				base.refFont = value;
				_FonteCampo = null;
			}
		}
		public Fonte FonteCampo
		{
			get
			{
				if (_FonteCampo == null)
					_FonteCampo = Fonte.GetByID(this.Database, this.refFont);
				return _FonteCampo;
			}
			set
			{
				if (value == null)
					this.refFont = 0;
				else
					this.refFont = value.ID;
			}

		}
		public IFonte IFonteLinha
		{
			get { return this.GetFonteLinha(); }
		}
		public Fonte GetFonteLinha()
		{
			if (_FonteLinha == null)
				_FonteLinha = Fonte.GetByID(this.Database, this.refFontLinha);
			return _FonteLinha;
		}
		public Fonte FonteLinha
		{
			get { return this.GetFonteLinha(); }
			set {
				if (value == null)
					this.refFontLinha = 0;
				else
					this.refFontLinha = value.ID;
			}
		}
		
		public override long refFontLinha
		{
			get
			{
				return base.refFontLinha;
			}
			set
			{
				base.refFontLinha = value;
				_FonteLinha = null;
			}
		}

		public string CleanFormat
		{
			get {
                // Returns the part after the first ';' when there is one, otherwise the whole
                // string. "x;y" gives "y", "x" gives "x", and "x;y;z" also gives "y".
                if (string.IsNullOrEmpty(this.Format))
                    return "";
                string[] s = this.Format.Split(';');
                if (s.Length == 1)
                    return this.Format;
                else
                    return s[1];
            }
        }

		public Campo Clone()
		{
			// Shallow copy: the clone shares the cached group, fonts and business object with the
			// source.
			return (Campo)MemberwiseClone();
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.Ordem:
					return QuabeLor.Strings.MioResources.Existe_duplicaçao_da_Ordem;
				case Errors.Grupo:
					return QuabeLor.Strings.MioResources.É_necessário_escolher_um_grupo;
				case Errors.Designacao:
					return QuabeLor.Strings.MioResources.Tem_de_introduzir_uma_designaçao;
				case Errors.Tamanho:
					return QuabeLor.Strings.MioResources.Tem_de_introduzir_um_tamanho;
			 }
			return "";
		}

		public override bool NoError { get { return Error == Errors.none; } }

		public override bool CanUpdate()
		{
			// Each check runs only while no earlier one has failed, so Error holds the first
			// problem in the order group, designation, size, order. Key fields (Chave) may have a
			// Tamanho of 0.
			Error = Errors.none;
			if (NoError && refGrupo == 0)
				Error = Errors.Grupo;
			if (NoError && String.IsNullOrEmpty(this.Designacao))
				Error = Errors.Designacao;
			if (NoError && !this.Chave && this.Tamanho == 0)
                Error = Errors.Tamanho;
            if (NoError && !VerificaOrdem())
                Error = Errors.Ordem;
            return Error == Errors.none;
		}

        private bool VerificaOrdem()
        {
            // Loads the fields of the same group from Sige3AppBase.Database. If another field
            // (different ID) already has this Ordem, this field gets the Ordem of the list's last
            // item plus one. For Ordem 0, 1, 2 in list order and this field at 1, it becomes 3.
            // The value is set only on this instance and is not saved here.
            CampoList _CampoList = new CampoList(Sige3AppBase.Database);
            _CampoList.SelectByrefGrupo(this.refGrupo);
            for (int i = 0; i < _CampoList.Count; i++)
            {
                if (_CampoList[i].Ordem == this.Ordem && _CampoList[i].ID != this.ID)
                {
                    this.Ordem = _CampoList[_CampoList.Count - 1].Ordem + 1;
                    return true;
                }
            }
            return true;

        }

		public override bool CanDelete()
		{
			Error = Errors.none;
			return Error == Errors.none;
		}
		public static Campo GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
		{
			Campo campo = new Campo(db);
			if (!campo.Select(ID))
				return null;
			return campo;
		}

        internal int GetHeightLinha()
        {
            // Half the size of the line font, falling back to the field font, then 0. Integer
            // division makes size 9 give 4.
            if (this.FonteLinha != null)
                return this.FonteLinha.TamanhoLetra / 2;
            else if (this.FonteCampo != null)
                return this.FonteCampo.TamanhoLetra / 2;
            else
                return 0;
        }
        public override string Designacao
        {
            get
            {
                return base.Designacao;
            }
            set
            {
                base.Designacao = value;
            }
        }

        public void CalculaNovoNivel()
        {
            // Renumbers every field of this group 0, 1, 2... in the order the list returns them,
            // saving each one. It works on freshly loaded copies, so this instance's own Ordem is
            // left unchanged.
            int nivel = 0;
            CampoList _CampoList = new CampoList(Sige3AppBase.Database);
            _CampoList.SelectByrefGrupo(this.refGrupo);
            foreach (Campo c in _CampoList)
            {
                c.Ordem = nivel;
                c.Update();
                nivel ++;
            }
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CampoList(base.Database);
        }

        public override string DisplayName
        {
            get { return QuabeLor.Strings.Translator.Translate(this.Designacao, true); }
        }

        public CampoBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new CampoBusiness(this);
            return _business;
        }			

        IFonte ICampo.IFonteCampo
        {
            get { return this.FonteCampo; }
        }
    }
}
