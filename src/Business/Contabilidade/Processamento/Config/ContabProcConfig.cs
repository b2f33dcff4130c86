/*
 * Gives static access to the single processing configuration row and the list of account
 * groupings. Each is loaded on first use and cached in a static field until Refresh clears it.
 * NaoQuadrados and Manuais build a new view over the cached row on every access. Their setters
 * change that cached row, and only Update writes it to the database.
 */
namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    public static class ContabProcConfig
    {
        static ContabProcConfigDB _my;
        static ContabProcConfigContaList _agrupamentos;

        static ContabProcConfigDB MyInit()
        {
            // The row is loaded once. SelectForcedOne inserts a default row if the table has none,
            // so this never returns an empty result.
            if (_my != null) return _my;
            _my = ContabProcConfigList.SelectForcedOne(Sige3.Business.Sige3AppBase.Database);
            return _my;
        }

        static ContabProcConfigDB my{get{return MyInit();}}      
        
        /// <summary>
        /// Call after the table changes elsewhere; otherwise later reads keep returning the stale
        /// cached objects.
        /// </summary>
        public static void Refresh()
        {
            _my = null;
            _agrupamentos = null;
        }
        public static bool Update()
        {
            return my.Update();
        }

        public static NaoQuadrados NaoQuadrados
        {
            get { return new NaoQuadrados(my); }
        }

        public static Manuais Manuais
        {
            get { return new Manuais(my); }
        }

        public static ContabProcConfigContaList Agrupamentos
        {
            get 
            {
                if (_agrupamentos == null)
                    _agrupamentos = ContabProcConfigContaList.SelectAll(Sige3.Business.Sige3AppBase.Database);
                return _agrupamentos;
            }
        }
    }
}
