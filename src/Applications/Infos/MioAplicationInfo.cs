namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// What the running application knows about itself: operator, workstation, application row,
    /// entity and licence holder. Each is read once through its Get* hook and then kept.
    /// </summary>
    public class MioAplicationInfo
    {
        protected MioApplicationBase _app;
        private IOperatorBase _operator;
        private IApplicationBase _application;
        private ILicencaBase _licenca;

        public MioAplicationInfo(MioApplicationBase app)
        {
            _app = app;
        }

        public IOperatorBase Operator
        {
            get
            {
                if (_operator == null)
                    _operator = GetOperator();
                return _operator;
            }
            set { _operator = value; }
        }

        public IComputerBase Computer
        {
            get { return _app.Computer; }
        }

        public IApplicationBase Application
        {
            get
            {
                if (_application == null)
                    _application = GetApplication();
                return _application;
            }
        }

        public IEntidadeBase Entidade
        {
            get { return GetEntidadeBase(); }
        }

        /// <summary>
        /// The holder the application registers (NomeRegisto); GetLicenca builds its own copy
        /// from it.
        /// </summary>
        public ILicencaBase Licenca
        {
            get
            {
                if (_licenca == null)
                    _licenca = new LicencaBase { Nome = _app.NomeRegisto };
                return _licenca;
            }
        }

        /// <summary>
        /// Version of the program that was started (the entry assembly), or of this library.
        /// </summary>
        public string GetExeVersion()
        {
            var a = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(MioAplicationInfo).Assembly;
            return a.GetName().Version.ToString();
        }

        internal IComputerBase LoadComputer()
        {
            return GetComputer();
        }

        protected virtual IOperatorBase GetOperator()
        {
            return null;
        }

        protected virtual IComputerBase GetComputer()
        {
            return null;
        }

        protected virtual IApplicationBase GetApplication()
        {
            return null;
        }

        protected virtual IEntidadeBase GetEntidadeBase()
        {
            return null;
        }

        protected virtual ILicencaBase GetLicenca()
        {
            return Licenca;
        }
    }
}
