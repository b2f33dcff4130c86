/*
 * Holds the outcome of an access check: a Results code, the access direction, and, once Fill is
 * called, the user, time and access point. It also holds an optional companion id and a call
 * object. The sign of the code decides permission: positive codes allow and zero or negative codes
 * deny. ToFrame and the string constructor turn the code into its decimal text and parse it back.
 * Motivo turns the code into a localized message, and ToString returns that message.
 */
using System;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ChamadaAcompanhantes;
using QuabeLor.Types.Enums2;


namespace QuabeLor.Business.Utilizadores.Acessos
{
     public class UserAccessResults
    {
        /// <summary>
        /// Values above zero mean access was allowed, and Registo_Manual counts as allowed too.
        /// Values of zero or below mean refused, including the -9001 and -9002 codes for a missing
        /// card or user. Changing a value changes both Permit and the text sent by ToFrame.
        /// </summary>
        public enum Results: int
        {
            Tipo_de_acesso_desconhecido =0,
           
            Autorizado  =1 ,
            
            Autorizado_por_ter_acesso_livre = 2,
           
            Autorizado_por_tolerâcia_de_entrada_igual_a_zero =3 ,
           
            Autorizado_por_estar_dentro_do_horário = 4,
           
            Autorizado_por_estar_dentro_da_tolerância_de_entrada = 5,
            
            Autorizado_por_estar_na_hora_de_almoço = 6,
           
            Autorizado_por_ser_um_furo = 7,
            
            Autorizado_por_ser_último_tempo = 8,
           
            Autorizado_por_ser_último_tempo_antes_de_almoço = 9,
          
            Autorizado_por_estar_fora_do_horário = 10,
            
            Autorizado_por_saida_automatica = 11,
            
            Autorizado_por_saida_especial = 12,
            
            Autorizado_com_acompanhante = 13,

            Autorizado_por_estar_em_intervalo = 14,

            Registo_Manual = 1000,


            #region Negado
            
            Negado =-1,
           
            Negado_por_estar_suspenso = -2,
         
            Negado_por_cartao_expirado = -3,
           
            Negado_por_estar_dentro = -4,
            
            Negado_por_estar_fora = -5,
            
            Negado_por_estar_fora_horario = -6,
           
            Negado_sem_acompanhante = -7,
           
            Negado_sem_acesso_acompanhante = -8,
           
            Negado_local_errado=-9,
           
            Negado_Acesso_Antes_Tempo =-10,

            Negado_acompanhante_validade_expirada=-11,

           
            CardNull = -9001 ,
           
            UtilizadorNull = -9002 ,
            
            #endregion
        }

        QuabeLor.Types.Enums2.AccessTypes  _tipo;
        Results _result;
        Utilizador  _Ut;
        long _acompanhante;   
        DateTime _Data;
        AcessoLocal _Local;


        /// <summary>
        /// Neither constructor sets the user, time or location; these stay at their defaults until
        /// Fill is called.
        /// </summary>
        public UserAccessResults(Results result)
        {
            _result = result;
        }

        public UserAccessResults(Results result, QuabeLor.Types.Enums2.AccessTypes tipo)
        {
            _result = result;
            _tipo = tipo;
        }


       
        /// <summary>
        /// Sets the user, time and location together; the code and direction stay as the
        /// constructor set them.
        /// </summary>
        public void Fill(Utilizador ut, DateTime Data, AcessoLocal Local)
        {
            _Ut = ut;
            _Data = Data;
            _Local = Local;


        }

        /// <summary>
        /// Restores only the code from text produced by ToFrame. Direction, user, time and location
        /// keep their default values.
        /// </summary>
        public UserAccessResults(string frame)
        {
            FromFrame(frame);
        }

      
        public QuabeLor.Types.Enums2.AccessTypes  AccessTypes
        {
            get { return _tipo; }
        }

        public Results Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Example: Autorizado_por_saida_especial (12) gives true, Tipo_de_acesso_desconhecido (0)
        /// gives false and Negado_local_errado (-9) gives false.
        /// </summary>
        public bool Permit
        {
            get { return (int)_result > 0; }
        }

        public Utilizador Ut
        {
            get { return _Ut; }
        }

        public  Chamada  Chamada
        {
            get;set;
        }
    
       

        /// <summary>
        /// Not set by any constructor or by Fill; callers assign it directly, and it is 0 until
        /// then.
        /// </summary>
        public long Acompanhante
        {
            get { return _acompanhante; }
            set { _acompanhante = value; }
        }

        public DateTime Data
        {
            get { return _Data; }
        }
  
        public AcessoLocal Local
        {
            get { return _Local; }
        }

        /// <summary>
        /// Only the numeric code is written. For example, Negado_por_estar_dentro becomes "-4" and
        /// FromFrame turns "-4" back into that value.
        /// </summary>
        public string ToFrame()
        {
            return ((int)this._result).ToString();
        }

        void FromFrame(string frame)
        {
            int  i =MioConv.ToInt( frame);
            _result = (Results)i;
        }

        #region Motivo
        /// <summary>
        /// Some denied codes join the general Negado text and a detail with " - ". Registo_Manual,
        /// Tipo_de_acesso_desconhecido and any number outside the enum fall to the default branch
        /// and give an empty string.
        /// </summary>
        public string Motivo
        {
            get
            {
                switch (_result)
                {
                   
                       
                    case Results.UtilizadorNull :
                     
                        return Strings .MioResources . NegadoSemUtilizador ;
                     
                    case Results.CardNull :
                      
                        return Strings.MioResources.NegadoSemCartao ;
                    case Results.Negado_Acesso_Antes_Tempo:
                        return Strings.MioResources.Negado + " - " + Strings.MioResources.Acesso_antes_do_tempo;

                    case Results.Negado_acompanhante_validade_expirada:
                        return Strings.MioResources.AcompanhanteComValidadeExpirada;

                    case Results.Autorizado :
                        return Strings.MioResources.Autorizado;

                    case Results.Autorizado_por_ter_acesso_livre:
                        return Strings.MioResources.AutorizadoAcessoLivre;

                    case Results.Autorizado_por_tolerâcia_de_entrada_igual_a_zero:
                        return Strings.MioResources.EntradaLivre;

                    case Results.Autorizado_por_estar_dentro_do_horário:
                        return Strings.MioResources.DentroHorario;

                    case Results.Autorizado_por_estar_dentro_da_tolerância_de_entrada:
                        return  Strings.MioResources.DentroToleranciaEntrada;

                    case Results.Autorizado_por_estar_na_hora_de_almoço:
                        return Strings.MioResources.DentroHoraAlmoco;

                    case Results.Autorizado_por_ser_um_furo:
                        return Strings.MioResources.DentroDeUmFuro;

                    case Results.Autorizado_por_ser_último_tempo:
                        return Strings.MioResources.UltimoTempo ;

                    case Results.Autorizado_por_ser_último_tempo_antes_de_almoço:
                        return Strings.MioResources.UltimoTempoAntesAlmoco;

                    case Results.Autorizado_por_estar_fora_do_horário:
                        return  Strings.MioResources.AutorizadoPorEstarForaHorario ;

                    case Results.Autorizado_por_saida_automatica :
                        return Strings.MioResources.SaidaAutomatica;

                    case Results.Autorizado_por_saida_especial :
                        return  Strings.MioResources.SaidaEspecial;

                    case Results.Autorizado_com_acompanhante:
                        return Strings.MioResources.Acompanhado;

                    case Results.Autorizado_por_estar_em_intervalo:
                        return Strings.MioResources.AutorizadoPorEstarEmIntervalo;

                            
                    case Results.Negado :
                        return Strings.MioResources.Negado;

                    case Results.Negado_por_estar_suspenso :
                        return  Strings.MioResources.NegadoPorEstarSuspenso;

                    case Results.Negado_por_cartao_expirado :
                         
                        return  Strings.MioResources.NegadoCartaoValidadeExpirada;

                    case Results.Negado_por_estar_dentro :
                        return Strings.MioResources.NegadoPorEstarDentro;

                    case Results.Negado_por_estar_fora :
                        return Strings.MioResources.NegadoPorEstarFora;

                    case Results.Negado_por_estar_fora_horario :
                        return Strings.MioResources.NegadoPorEstarForaHorario;

                    case Results.Negado_sem_acompanhante :
                        return Strings.MioResources.Negado + " - " + Strings.MioResources.NaoTemAcompanhanteConfigurado;

                    case Results.Negado_sem_acesso_acompanhante :
                        return Strings.MioResources.Negado + " - " + Strings.MioResources.SemAcessoAcompanhante ;
                    case Results.Negado_local_errado :
                        return Strings.MioResources.Negado + " - " + Strings.MioResources.Local_errado ;
                     

                    default:
                        return "";
                }
      
            }
        }
        #endregion

        public override string ToString()
        {
            return Motivo;
        }
    }
}
