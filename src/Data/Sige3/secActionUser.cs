/*
 * Holds one system action row as seen by a user. InitFromReader copies seven reader columns into
 * the fields, and FillProperties and FillTypes describe the same seven properties. Unlike the
 * entity classes beside it, it has no insert or update parameter builders. The property list is
 * alphabetical with CanRun first, but the reader places CanRun last at index 6. The two orders
 * therefore differ, and each must be kept as it is.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class secActionUser : DBEBase<Sige3Database>
    {

        #region Construtor

        public secActionUser(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Propriedades

        private string _Description = "";
        /// <summary>
        /// Descriçao da Ação.
        /// </summary>
        public virtual string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        private long _ID = 0;
        /// <summary>
        /// ID da Tabela de Ações do Sistema.
        /// </summary>
        public virtual long ID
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

        private bool _IsCrud = false;
        /// <summary>
        /// Indica se é uma ação de um form cadastral, informa para o componente MioNavigator quais botões o form necessita.
        /// </summary>
        public virtual bool IsCrud
        {
            get
            {
                return _IsCrud;
            }
            set
            {
                _IsCrud = value;
            }
        }

        private bool _IsGroup = false;
        /// <summary>
        /// Indica se é uma ação que deve ser tratada como um grupo.
        /// </summary>
        public virtual bool IsGroup
        {
            get
            {
                return _IsGroup;
            }
            set
            {
                _IsGroup = value;
            }
        }

        private string _Name = "";
        /// <summary>
        /// Name da Ação.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        private string _ParentName = "";
        /// <summary>
        /// Nome do parent da ação.
        /// </summary>
        public virtual string ParentName
        {
            get
            {
                return _ParentName;
            }
            set
            {
                _ParentName = value;
            }
        }

        /// <summary>
        /// Read from the last reader column, index 6, as an int, not as a bool like IsCrud and
        /// IsGroup.
        /// </summary>
        private int _CanRun = 0;
        public virtual int CanRun
        {
            get
            {
                return _CanRun;
            }
            set
            {
                _CanRun = value;
            }
        }

        #endregion

        #region DBEBase Implementation

        /// <summary>
        /// Column indexes 0 to 6 follow Description, ID, IsCrud, IsGroup, Name, ParentName, CanRun.
        /// The query feeding this method must return its columns in this order, or the values land
        /// in the wrong fields.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Description = dr.GetString(0);
            _ID = dr.GetInt64(1);
            _IsCrud = dr.GetBoolean(2);
            _IsGroup = dr.GetBoolean(3);
            _Name = dr.GetString(4);
            _ParentName = dr.GetString(5);
            _CanRun = dr.GetInt32(6);

            return true;
        }

        /// <summary>
        /// Alphabetical, so CanRun comes first here although it is read last. FillTypes gives the
        /// matching type at each index.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("CanRun");
            propriedades.Add("Description");
            propriedades.Add("ID");
            propriedades.Add("IsCrud");
            propriedades.Add("IsGroup");
            propriedades.Add("Name");
            propriedades.Add("ParentName");
        }

        /// <summary>
        /// By index: CanRun int, Description string, ID long, IsCrud and IsGroup bool, Name and
        /// ParentName string.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
        }

        #endregion
    }
}
