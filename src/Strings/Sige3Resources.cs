// The resources' old namespaces. Files still import them; every text they used now comes from
// QuabeLor.Strings.MioResources, so they hold nothing.

namespace Sige3.Resources
{
}

namespace Sige3.Resources.Printing
{
}

namespace Sige3.Resources.Strings.Sistema
{
}

namespace Sige3.Resources.Traducao
{
}

namespace QuabeLor.Strings.Language
{
}

namespace QuabeLor.Strings.WithID
{
}
