/*
 * Declares a handler that receives argument strings and reports whether it handled them.
 */
namespace Acars.Client.Windows;

internal interface IUriHandler
{
    bool HandleUri(string[] args);
}
