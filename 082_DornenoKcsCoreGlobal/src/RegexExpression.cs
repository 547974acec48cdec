/*
 * Holds one unanchored pattern: a literal "=" followed by any run, including none, of the listed
 * characters.
 */
namespace Dorneno.Kcs.Core.Global;

public class RegexExpression
{
    public const string ALPHA_NUMERIC_DIACRITICS = @"=[a-zA-Z0-9._^%$#!~&ëáàäéèêëíîïóôöúûüç@\\\- ]*";
}
