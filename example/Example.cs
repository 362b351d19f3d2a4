/*
 * Prints every string from GetInfo, then the record's AppName.
 */
#:project ../src/PI.csproj
using GarviNo;

PI pi = new PI();
foreach (string id in pi.GetInfo())
{
    Console.WriteLine(id);
}
Console.WriteLine(pi.AppName);
