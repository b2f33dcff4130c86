// Namespaces of the old resource assembly that files still import; the texts they held are
// QuabeLor.Strings.MioResources now, so they hold nothing.

namespace QuabeLor.Resources.Strings
{
}

namespace QuabeLor.Resources.Sige3
{
}
