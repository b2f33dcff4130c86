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
    /// A bus zone record. CanUpdate checks its own fields, and Error then holds the first rule that
    /// failed.
    /// </summary>
    public class BusZona : tblBusZona, ItblBusZona, IExternalEntity
    {
        #region campos da classe independentes da BD
        //independentes da bd
        private Utilizador _ut;
        private Concelho _camara;
        private BusZonaGrupoList _grupos;
        #endregion

        #region enum Error
        public enum Errors
        {
            none,
            Designacao,
            Camara,
            Ordem
        }

        /// <summary>
        /// Set only by CanUpdate and CanDelete. Each of them resets it to none before it checks
        /// anything.
        /// </summary>
        public Errors Error;
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public BusZona(Sige3Database db) : base(db)
        {
            // New records start not deleted, stamped with the current time and with user and PC
            // set to 0.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            //defaults na base de dados
            Designacao = "";     
            refCamara = 0;
            RedeEscolar = false;
            Ordem = 0;
        }

        public override string ToString()
        {
            return Designacao;
        }


        #region Public Properties
        /// <summary>
        /// intrevencao do utilizador
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                return _ut;
            }

            set
            {
                _ut = value;
            }
        }

        public Concelho Concelho
        {
            get
            {
                // Loaded on first read. Setting refCamara clears this cache, so the next read
                // loads the new county.
                if (_camara == null)
                    _camara = Concelho.Select(Database, refCamara);
                return _camara;
            }
            set
            {
                // A null county is stored as refCamara 0.
                if (value == null)
                    refCamara = 0;
                else
                   refCamara = value.ConcelhoID;
            }
        }

        public string CamaraNome
        {
            // Empty text when no county is found, so lists and grids never show null.
            get { return Concelho != null ? Concelho.Descricao : ""; }
        }

        public override long refCamara
        {
            get
            {
                return base.refCamara;
            }
            set
            {
                base.refCamara = value;
                // Clears the cached Concelho so it cannot go stale after the reference changes.
                this._camara = null;
            }
        }
       
        /// <summary>
        /// Lista dos grupos a que a zona pertence. Readonly.
        /// </summary>
        public BusZonaGrupoList Grupos
        {
            get
            {
                // Cached after the first load. Call ClearGrupos after changing the group links, or
                // this keeps returning the old list.
                if (_grupos != null)
                    return _grupos;
                _grupos = BusZonaGrupoList.GetbyZona(ID);
                return _grupos;
            }
        }
        #endregion

        #region Funcoes Publicas
        /// <summary>
        /// Clona o objeto.
        /// </summary>
        /// <returns>Devolve um clone deste objeto</returns>
        public BusZona Clone()
        {
            // A shallow copy, so the clone shares the cached county, group list and user with this
            // object.
            return (BusZona)this.MemberwiseClone();
        }

        /// <summary>
        /// Compara o objecto com o entrada
        /// </summary>
        /// <param name="item"></param>
        /// <returns>falso ou verdadeiro</returns>
        public bool Equals(BusZona item)
        {
            if (item == null)
                return false;

            // Two zones are equal when their IDs match. Unsaved records with the same default ID
            // also compare equal.
            return (item.ID == this.ID);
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
                case Errors.Designacao:
                    return MioResources.Tem_de_preencher_a_designaçao;
                case Errors.Ordem:
                    return MioResources.Tem_de_preencher_a_ordem_Se_nao_permitir_acessos_de_zonas_inferiores_colocar_um_0;
                  // Errors.none and Camara have no message, so they return an empty string.
                  default :
                      return "";
            }
           
        }
        #endregion

        #region Verificacoes de erros para transaccoes com a database
        /// <summary>
        /// Em caso de exixtir algum erro durante a validacao dos campos para a criacao, atualiziacao e remocao de um zonas na base de dados
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Verificacao de todos os campos antes da criacao ou modificacao de uma zonas na base de dados.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // The checks run in order and only the first failure is kept. For example, an empty
            // name hides a negative order.
            if (NoError && String.IsNullOrEmpty(Designacao))
                Error = Errors.Designacao;

            // An order of 0 is accepted. Per the message text, 0 means lower zones are not allowed
            // access.
            if (NoError && Ordem < 0)
                Error = Errors.Ordem;
           
           return NoError;
        }

        /// <summary>
        /// Verificacao de todos os campos antes da remocao de uma zonas na base de dados.
        /// </summary>
        public override bool CanDelete()
        {
            // Deleting a zone has no rules.
            Error = Errors.none;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Obtem os dados de um Zona a partir da BD.
        /// </summary>
        public static BusZona GetByID(Sige3Database db, long ID )
        {
            BusZona byid = new BusZona(db);
            // Unlike the other GetByID methods, this never returns null. An ID that is not found
            // still gives a BusZona object.
            byid.Select(ID);
            return byid;
        }

        public BusParagemList Paragens
        {
            get
            {
                return GetParagens();
            }
        }

        private BusParagemList _Paragens;

        private BusParagemList GetParagens()
        {
            // Rebuilt on every read and always uses the application database, not this record's
            // Database.
            _Paragens = new BusParagemList(Sige3AppBase.Database);
            BusZonaParagemList plist = new BusZonaParagemList(Sige3AppBase.Database);
            plist.SelectByZona(this);
            for (int i = 0; i < plist.Count; i++)
            {
                // Makes one lookup per linked stop.
                _Paragens.Add(BusParagem.GetByID(Sige3AppBase.Database, plist[i].refParagem));
            }
            return _Paragens;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusZonaList(base.Database);
        }

        public override string DisplayName
        {
            get
            {
                return Designacao;
            }
        }

        public void ClearGrupos()
        {
            _grupos = null;
        }

        public string ExternalID
        {
            get
            {
                // The external ID is the database ID as text. The setter discards whatever it is
                // given.
                return ID.ToString();
            }
            set
            {
            }
        }
    }
}
