/*
 * Pairs a display name with an integer value; the value is fixed at construction, while SetNome
 * can replace the name afterwards.
 */
namespace QuabeLor.BusinessLayer.Enums
{
    public class EnumItem : IEnumItem
    {
        string _nome;
        int _value;

        public EnumItem(string nome, int value)
        {
            this._nome = nome;
            this._value = value;
        }

        public string Nome { get { return _nome; } }
        public int Value { get { return _value; } }

        /// <summary>
        /// Try to change the enum name
        /// </summary>
        /// <param name="nome"></param>
        public void SetNome(string nome)
        {
            _nome = nome;
        }
    }
}
