using System;
using System.Linq;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Utilizadores.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// A group of zones with a school price and a subsidised price. Its name is required before
    /// saving.
    /// </summary>
    public class BusZonaGrupo : tblBusZonaGrupo, ItblBusZonaGrupo
    {
       

        #region enum Error
        public enum Errors
        {
            none,
            NomeNull
            
        }

        public Errors Error;
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public BusZonaGrupo(Sige3Database db) : base(db)
        {
            // New records start not deleted, stamped with the current time and with user and PC
            // set to 0.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }



        
        private BusZonaList _Zonas;

        public BusZonaList Zonas
        {
            get
            {
                return GetZonas();
            }
        }

        private BusZonaList GetZonas()
        {
            // Loaded once and then cached. Call RefreshZonas to reload it after the group's zones
            // change.
            if (_Zonas == null)
            {
                RefreshZonas();
            }
            return _Zonas;
        }

        public BusZonaList RefreshZonas()
        {
            // Always queries the application database, not this record's Database.
            _Zonas = new BusZonaList(Sige3AppBase.Database);
            _Zonas.SelectByGrupo(this);           
            return _Zonas;
        }

        #region Funcoes Publicas
        /// <summary>
        /// Clona o objeto.
        /// </summary>
        /// <returns>Devolve um clone deste objeto</returns>
        public BusZonaGrupo Clone()
        {
            // A shallow copy, so the clone shares the cached zone list with this object.
            return (BusZonaGrupo)this.MemberwiseClone();
        }

        /// <summary>
        /// Compara o objecto com o entrada
        /// </summary>
        /// <param name="BusZonaGrupo"></param>
        /// <returns>falso ou verdadeiro</returns>
        public bool Equals(BusZonaGrupo BusZonaGrupo)
        {
            if (BusZonaGrupo == null)
                return false;

            // Groups are equal when their IDs match.
            return (BusZonaGrupo.ID == this.ID);
        }

        /// <summary>
        /// apresenta a mensagem de erro corrente
        /// </summary>
        /// <returns></returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// apresenta a mensagem de erro respectiva para cada erro
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.Tem_de_preencher_o_nome_do_grupo;
                
                default:
                    return "";
            }

        }
        #endregion

        #region Verificacoes de erros para transaccoes com a database
        /// <summary>
        /// Em caso de exixtir algum erro durante a validacao dos campos para a criacao, atualiziacao e remocao de um BusZonaGrupo na base de dados
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Verificacao de todos os campos antes da criacao ou modificacao de uma BusZonaGrupo na base de dados.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Both a null name and an empty name are rejected.
            if (NoError && String.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;
            return NoError;
        }

        /// <summary>
        /// Verificacao de todos os campos antes da remocao de uma BusZonaGrupo na base de dados.
        /// </summary>
        public override bool CanDelete()
        {
            // Deleting a group has no rules.
            Error = Errors.none;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Obtem os dados de um BusZonaGrupo a partir da BD.
        /// </summary>
        /// <returns>null se os dados nao existem na database</returns>
        public static BusZonaGrupo GetByID(Sige3Database db, long ID)
        {
            BusZonaGrupo byid = new BusZonaGrupo(db);
            // Returns null when no row has this ID.
            if (!byid.Select(ID))
                return null;
            return byid;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusZonaGrupoList(base.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// The null check on this never fails inside an instance member, so the result is always
        /// the formatted price.
        /// </summary>
        public string PrecoEscolaAsStr { get {return this != null ?  MioConv.MoneyToStr(PrecoEscola) : "";} }
        public string PrecoComparticipadoAsStr { get {return this != null? MioConv.MoneyToStr(PrecoComparticipado) : "";} }
    }
}
