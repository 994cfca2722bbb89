/*
 * Saves a Note holding the first argument to the file named second, then prints its text back.
 */
#:project ../src/xmloperation.csproj
using static xmloperation.xmloperation;

SerializeToXML(new Note { Text = args[0] }, args[1]);
Console.WriteLine(((Note)DeserializeFromXML(args[1], new Note())).Text);

public class Note
{
	public string? Text;
}
