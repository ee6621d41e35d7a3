/*
 * Hands the first two command-line arguments to an AutoTesterXML and processes its document; with
 * fewer than two arguments, reading args throws.
 */
namespace rcuapiNETConsoleTester
{
  class Program
  {
    /// <summary>rcuapiNETConsoleTester input.xml output.xml</summary>
    static void Main(string[] args)
    {
      new AutoTesterXML(args[0], args[1]).ProcessDocument();
    }
  }
}
