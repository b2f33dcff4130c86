/*
 * Maps one row linking a terminal to an access group onto a DBEntityBase entity. Each column value
 * sits in a private field with a default of zero, 1800-01-01 or NotDeleted. For writes, the base
 * class gets a positional list of values from FillParametersInsert or FillParametersUpdate. For
 * reads, InitFromReader copies the columns by ordinal. FillProperties and FillTypes give parallel
 * lists of names and types for the LOG region, in the same order as the written parameters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe para o objeto de negócio BioGrupoAcessoTerminal
    /// </summary>
    [Serializable()]
    public abstract class BioGrupoAcessoTerminal : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Int64 _refTerminalID = 0;
        private Int64 _refGrupoAcessoID = 0;
        private int _TerminalGrupoID = 0;
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        /// <summary>
        /// UPD stays at 1800-01-01 until InitFromReader sets it; neither write method sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Deleteds _deleted = Deleteds.NotDeleted;
        
        public BioGrupoAcessoTerminal(Sige3Database Database) : base(Database)
        {
        }

        #region Propriedades da Entidade

        public override Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        
        public virtual Int64 refTerminalID
        {
            get
            {
                return _refTerminalID;
            }
            set
            {
                _refTerminalID = value;
            }
        }
        
        public virtual Int64 refGrupoAcessoID
        {
            get
            {
                return _refGrupoAcessoID;
            }
            set
            {
                _refGrupoAcessoID = value;
            }
        }
        
        public virtual int TerminalGrupoID
        {
            get
            {
                return _TerminalGrupoID;
            }
            set
            {
                _TerminalGrupoID = value;
            }
        }
        
        public virtual Int64 PC
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
            }
        }
        
        public virtual Int64 USR
        {
            get
            {
                return _USR;
            }
            set
            {
                _USR = value;
            }
        }
        
        public virtual DateTime UPD
        {
            get
            {
                return _UPD;
            }
            set
            {
                _UPD = value;
            }
        }
        
        public override Deleteds deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
        #endregion
    
	    #region Métodos de Acesso ao Banco de Dados
    
        /// <summary>
        /// Values go in a fixed order, alphabetical by column name: deleted, PC, refGrupoAcessoID,
        /// refTerminalID, TerminalGrupoID, USR. PC and USR come from Database.GetPC() and
        /// Database.GetUSR(), so whatever was set on the PC and USR properties is not sent, and
        /// neither are ID and UPD. Adding or reordering a value here must be matched in
        /// FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The enum is cast to Int32 so the parameter carries its number rather than the enum
            // type.
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(_refGrupoAcessoID); //refGrupoAcessoID
            Parameters.Add(_refTerminalID); //refTerminalID
            Parameters.Add(_TerminalGrupoID); //TerminalGrupoID
            Parameters.Add(Database.GetUSR()); //USR
        }
        
        /// <summary>
        /// Takes the same six values in the same order as the insert, then appends ID last as the
        /// seventh parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(_refGrupoAcessoID); //refGrupoAcessoID
            Parameters.Add(_refTerminalID); //refTerminalID
            Parameters.Add(_TerminalGrupoID); //TerminalGrupoID
            Parameters.Add(Database.GetUSR()); //USR
            Parameters.Add(this.ID);
        }
    
        /// <summary>
        /// Inicializar a classe atual com o valor de um datareader
        /// </summary>
        /// <param name="dr">DataReader que vai carregar a classe</param>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Ordinals 0 to 7 follow the column order deleted, ID, PC, refGrupoAcessoID,
            // refTerminalID, TerminalGrupoID, UPD, USR. If a query returns its columns in another
            // order, the wrong fields get filled or a getter fails on a type mismatch.
            _deleted = (Deleteds)(dr.GetInt32(0)); 
            _ID = dr.GetInt64(1); 
            _PC = dr.GetInt64(2); 
            _refGrupoAcessoID = dr.GetInt64(3); 
            _refTerminalID = dr.GetInt64(4); 
            // TerminalGrupoID is an int, so ordinal 5 is read with GetInt32, while the other ID
            // columns use GetInt64.
            _TerminalGrupoID = dr.GetInt32(5); 
            _UPD = dr.GetDateTime(6); 
            _USR = dr.GetInt64(7); 
            return true;
        }     
        #endregion

        #region LOG

        /// <summary>
        /// Each name matches, position by position, a value from FillParametersInsert; ID and UPD
        /// are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refGrupoAcessoID");
            propriedades.Add("refTerminalID");
            propriedades.Add("TerminalGrupoID");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Each type lines up with the name at the same index in FillProperties: deleted and
        /// TerminalGrupoID are int, and the other four are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
        #endregion
    }
}
