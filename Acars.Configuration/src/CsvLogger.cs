/*
 * Declares an empty class with no members or behavior.
 */
namespace Acars.Configuration;

public class CsvLogger
{
}
