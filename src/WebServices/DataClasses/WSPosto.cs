namespace QuabeLor.WebServices.DataClasses
{
    using QuabeLor.Business.Config.RedeSIGE.Postos;
    using QuabeLor.Sige3.Business;
    using System.Collections.Generic;

    /// <summary>
    /// Classe de encapsulamento da entidade do Posto.
    /// </summary>
    public class WSPosto : SIGEWebService.EntityWrapper<Posto>
    {
        /// <summary>
        /// Construtor naturaç
        /// </summary>
        public WSPosto()
        {
            // The wrapper starts with an empty Posto bound to the shared database.
            this.Entity = new Posto(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria objecto com base na iteração
        /// </summary>
        /// <param name="iten">Item</param>
        public WSPosto(Posto iten)
            : base(iten)
        {
        }

        /// <summary>
        /// ID do Posto
        /// </summary>
        public long ID
        {
            get
            {
                return this.Entity.ID;
            }

            // A setter that does nothing gives the property a public set accessor. XmlSerializer
            // needs one to write ID, while incoming values are discarded.
            set
            {
                //readonly
            }
        }

        /// <summary>
        /// ExternalID do Estabelecimento onde o Posto está registado.
        /// </summary>
        public long EstablecimentoID
        {
            get
            {
                return this.Entity.refEstablecimento;
            }

            // Stores the ExternalID of the establishment as given.
            set
            {
                this.Entity.refEstablecimento = value;
            }
        }

        /// <summary>
        /// Converte lista de entidades de negócio para lista de WS
        /// </summary>
        /// <param name="lista">Objectos de negócio</param>
        /// <returns>Lista convertida</returns>
        public static List<WSPosto> Convert(List<Posto> lista)
        {
            return SIGEWebService.EntityWrapper<Posto>.Convert<WSPosto>(lista);
        }

        #region Métodos Implícitos
        /// <summary>
        /// Implicit da WS para Business
        /// </summary>
        public static implicit operator WSPosto(Posto item)
        {
            // Null passes through as null.
            if (item == null)
            {
                return null;
            }
            else
            {
                return new WSPosto(item);
            }
        }

        /// <summary>
        /// Implicit de Business para WS
        /// </summary>
        public static implicit operator Posto(WSPosto item)
        {
            if (item == null)
            {
                return null;
            }
            else 
            { 
                // Returns the wrapped instance itself.
                return item.Entity; 
            }
        }
        #endregion Métodos Implícitos

        #region Métodos Estáticos

        /// <summary>
        /// Retorna uma entidade dada a ID da ExternalID da entidade.
        /// </summary>
        public static WSPosto GetByID(long ID)
        {
            // The Posto is loaded directly and then wrapped through the implicit conversion. The
            // Result of Select is ignored, so a wrapper is returned even when nothing is found.
            var wp = new Posto(Sige3AppBase.Database);
            wp.Select(ID);
            return (WSPosto)wp;
        }
        #endregion Métodos Estáticos

        /// <summary>
        /// Nome do posto
        /// </summary>
        public string Nome
        {
            get
            {
                return this.Entity.Nome;
            }

            set
            {
                this.Entity.Nome = value;
            }
        }

        /// <summary>
        /// Retorna lista de Postos
        /// </summary>
        public static List<WSPosto> GetAll()
        {
            // PostoList.GetAll takes no database argument, unlike the other GetAll methods here.
            return Convert(PostoList.GetAll());
        }
    }
}
