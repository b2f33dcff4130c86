/*
 * Builds a list of the Periodicidades enum items from EnumList, passing each name through the
 * OnTranslate event before the item is added.
 */
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using System.Collections.Generic;
using QuabeLor.BusinessLayer.Enums;

namespace QuabeLor.Sige3.ArtigosApoio
{
    public class PeriodicidadesList : List<object>
    {
        public PeriodicidadesList()
        {
            List<object> list = EnumList.GetList(typeof(Periodicidades));
            for (int i = 0; i < list.Count; i++)
            {
                EnumItem item = (EnumItem)list[i];
                item.SetNome(RaiseOnTranslate(item.Nome));
                this.Add(item);
            }
        }

        public delegate string EventTranslate(string text);
        public event EventTranslate OnTranslate;
        private string RaiseOnTranslate(string text)
        {
            // With no handler attached the name is kept unchanged; otherwise the handler's return
            // value replaces it.
            if (OnTranslate == null) return text;
            return OnTranslate(text);
        }
    }
}
