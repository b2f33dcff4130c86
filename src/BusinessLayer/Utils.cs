/*
 * Uses reflection over the executing assembly to return every enum type it declares, nested enums
 * included, as a new list in the order GetTypes yields them.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.BusinessLayer
{
    public class Utils
    {
        public static System.Collections.Generic.List<System.Type> GetBLEnums()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            List<Type> retorno = new List<Type>();
            Type[] listaEnums = assembly.GetTypes();
            foreach (Type item in listaEnums)
            {
                if (item.IsEnum)
                {
                    retorno.Add(item);
                }
            }
            return retorno;
        }
    }
}
