using QuabeLor.Business.Planos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.BusinessLayer
{
    public partial class SubstituicaoPlano : tblSubstituicaoPlano
    {
        private Plano _PlanoOrigem;

        private Plano _PlanoDestino;

        public SubstituicaoPlano.Errors Error;

        /// <summary>
        /// New substitutions start not deleted, stamped with the current time, and with USR and PC
        /// zero.
        /// </summary>
        public SubstituicaoPlano(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public Plano PlanoOrigem
        {
            get
            {
                return GetPlanoOrigem();
            }
            set
            {
                SetPlanoOrigem(value);
            }
        }

        /// <summary>
        /// Loaded lazily from refPlanoSubstituido on first access and cached; the load uses the
        /// application database, not the one given to the constructor.
        /// </summary>
        private Plano GetPlanoOrigem()
        {
            // The designer has no database, so no plan is loaded there.
            if (Forms.MioEnv.InDesignMode) return null;
            if (_PlanoOrigem == null)
            {
                _PlanoOrigem = new Plano(Sige3.Business.Sige3AppBase.Database);
                _PlanoOrigem.Select(refPlanoSubstituido);
            }
            return _PlanoOrigem;
        }

        /// <summary>
        /// Keeps the cached plan and its reference in step; null clears the reference to 0.
        /// </summary>
        private void SetPlanoOrigem(Plano value)
        {
            if (Forms.MioEnv.InDesignMode) return;
            _PlanoOrigem = value;
            if (value != null) refPlanoSubstituido = value.ID;
            else refPlanoSubstituido = 0;
        }

        public Plano PlanoDestino
        {
            get
            {
                return GetPlanoDestino();
            }
            set
            {
                SetPlanoDestino(value);
            }
        }

        /// <summary>
        /// Same lazy load and cache as the origin plan, from refPlanoSubstituicao.
        /// </summary>
        private Plano GetPlanoDestino()
        {
            if (Forms.MioEnv.InDesignMode) 
                return null;
            if (_PlanoDestino == null)
            {
                _PlanoDestino = new Plano(Sige3.Business.Sige3AppBase.Database);
                _PlanoDestino.Select(refPlanoSubstituicao);
            }
            return _PlanoDestino;
        }

        /// <summary>
        /// Null clears refPlanoSubstituicao to 0 so no stale destination reference is saved.
        /// </summary>
        private void SetPlanoDestino(Plano value)
        {
            if (Forms.MioEnv.InDesignMode) 
                return;
            _PlanoDestino = value;
            if (_PlanoDestino != null) 
                refPlanoSubstituicao = value.ID;
            else 
                refPlanoSubstituicao = 0;
        }

        /// <summary>
        /// Code and name joined by one space, e.g. code "P1" and name "Base" give "P1 Base".
        /// </summary>
        public string NomeCompletoOrigem
        {
            get
            {
                return CodigoOrigem + " " + NomeOrigem; 
            }
        }

        public string NomeCompletoDestino
        {
            get
            {
                return CodigoDestino + " " + NomeDestino;
            }
        }

        // Clona o plano actual.
        public SubstituicaoPlano Clone()
        {
            return (SubstituicaoPlano)this.MemberwiseClone();
        }

        // Indica se o plano recebido é igual a plano actual.
        public bool Equals(SubstituicaoPlano SubstituicaoPlano)
        {
            if (SubstituicaoPlano == null) return false;
            else return SubstituicaoPlano.ID == ID;
        }

        /// <summary>
        /// devolve "Substituição"
        /// </summary>
        public override string DisplayName
        {
            get { return Strings.MioResources.Substituicao; }
        }

        /// <summary>
        /// devolve a string associada ao ultimo erro ocorrido.
        /// </summary>
        /// <returns>string associada ao ultimo erro ocorrido</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// devolve a string associada a um erro
        /// </summary>
        /// <param name="error">erro</param>
        /// <returns>string associada ao erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ValorSuperiorAoValorDaConta:
                    return Strings.MioResources.O_valor_indicado_e_superior_ao_saldo_da_conta;
                case Errors.ContaDestinoNull:
                    return Strings.MioResources.Tem_de_selecionar_uma_conta_destino;
                case Errors.ContaOrigemNull:
                    return Strings.MioResources.Tem_de_selecioinar_uma_conta_origem;
                default:
                    return "";
            }
        }

        /// <summary>
        /// devolve true se não existe nenhum erro associado à substituição
        /// </summary>
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Valida os dados existentes.
        /// </summary>
        /// <returns>true se não existir nenhum erro</returns>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        public bool Save()
        {
            return false;
        }

        /// <summary>
        /// Indica se a substituição pode ser apagada.
        /// </summary>
        /// <returns>true se não existir nenhum erro</returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Devolve a informação de uma Substituição da Base de Dados
        /// com o ID igual ao argumento passado
        /// </summary>
        /// <param name="ID">ID da substituição a carregar .</param>
        /// <returns>Substituição, ou null se não existir</returns>
        public static SubstituicaoPlano GetByID(Sige3Database db, long ID)
        {
            SubstituicaoPlano s = new SubstituicaoPlano(db);
            if (!s.Select(ID)) 
                return null;
            return s;
        }

        /// <summary>
        /// cria uma colecção vazia para o tipo de objecto associado
        /// </summary>
        /// <returns>colecção vazia de substituições</returns>
        public override Data.IDBEntityListBase GetListInstance()
        {
            return new QuabeLor.BusinessLayer.Database.Lists.SubstituicaoPlanoList(Database);
        }

        /// <summary>
        /// Tipos de erros associados.
        /// </summary>
        public enum Errors
        {
            none,
            ValorSuperiorAoValorDaConta,
            ContaOrigemNull,
            ContaDestinoNull,
        }
    }
}
