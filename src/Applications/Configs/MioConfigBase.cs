using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;

namespace QuabeLor.Applications.Configs
{
    /// <summary>
    /// Configuration of an application: the appSettings of its app config file (read and written
    /// back), and the parameters and security lists the derived class loads.
    /// </summary>
    public abstract class MioConfigBase
    {
        private static readonly object configlock = new object();
        protected MioApplicationBase _app;
        private ParameterClass _params;

        protected MioConfigBase(MioApplicationBase app)
        {
            _app = app;
        }

        /// <summary>
        /// The config file of this process (App.config copied as &lt;exe&gt;.config).
        /// </summary>
        public static string AppConfigFile
        {
            get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; }
        }

        /// <summary>
        /// Parameters the derived class creates, filled from its parameter list on first use.
        /// </summary>
        protected ParameterClass Params
        {
            get
            {
                if (_params == null)
                {
                    _params = CreateParameters();
                    if (_params != null)
                        LoadParameterList(_params.Items);
                }
                return _params;
            }
        }

        public virtual bool NeedAppConfig
        {
            get { return false; }
        }

        public abstract ParameterClass CreateParameters();

        protected abstract void LoadParameterList(List<MioAppParam> Parameters);

        protected abstract void Parameters_SaveProperty(string Key, string Value);

        protected abstract void LoadSecurityList(List<MioAppSecurity> Parameters);

        protected abstract void Security_SaveProperty(string Key, string Value);

        private static Configuration Open()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppConfigFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// The appSettings value of key, read from the file each time; "" when it is not there.
        /// </summary>
        public string GetValueFromAppConfig(string key)
        {
            lock (configlock)
            {
                var item = Open().AppSettings.Settings[key];
                return item == null || item.Value == null ? "" : item.Value;
            }
        }

        /// <summary>
        /// The value converted to T; default(T) when it is missing or can't be read as T.
        /// </summary>
        public T GetValueFromAppConfig<T>(string key)
        {
            string value = GetValueFromAppConfig(key);
            if (string.IsNullOrEmpty(value))
                return default(T);
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Writes the value into the app config file (adding the key when missing).
        /// </summary>
        public void SetValueFromAppConfig(string key, string value)
        {
            lock (configlock)
            {
                var config = Open();
                if (config.AppSettings.Settings[key] == null)
                    config.AppSettings.Settings.Add(key, value);
                else
                    config.AppSettings.Settings[key].Value = value;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }
    }
}
