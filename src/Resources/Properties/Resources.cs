using System.Drawing;

namespace QuabeLor.Resources.Properties
{
    /// <summary>
    /// The icons the code names. Each is the file Resources/name.ico beside the program; with no
    /// such file, a plain transparent icon, so code that draws or resizes it keeps working.
    /// </summary>
    public static class Resources
    {
        private static Icon Get(string name)
        {
            return QuabeLor.Resources.Resources.GetIcon(name) ?? QuabeLor.Resources.Resources.Blank;
        }

        public static Icon icon_yes => Get("icon_yes");
        public static Icon icon_retry => Get("icon_retry");
        public static Icon icon_ignore => Get("icon_ignore");
        public static Icon icon_msg_warning => Get("icon_msg_warning");
        public static Icon icon_Database => Get("icon_Database");
        public static Icon icon_refeicao_multa => Get("icon_refeicao_multa");
        public static Icon Ok => Get("Ok");
        public static Icon Cancel => Get("Cancel");
        public static Icon ComAcessoIn => Get("ComAcessoIn");
        public static Icon ComAcessoOut => Get("ComAcessoOut");
        public static Icon armazem => Get("armazem");
        public static Icon alarmclock => Get("alarmclock");
        public static Icon adicionar_artigo => Get("adicionar_artigo");
        public static Icon Documento_novo => Get("Documento_novo");
        public static Icon AddDesenhos => Get("AddDesenhos");
    }
}
