/*
 * Empty marker attribute: it holds no data, so only its presence on a member carries meaning.
 */
using System;

namespace QuabeLor.WebServices.DataClasses
{
    public class CopyIgnore : Attribute 
    { }
}
