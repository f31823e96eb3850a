using System;
using System.ComponentModel;
using LibR;
using RSA;
using VM.Externe;
using WLangage.Runtime;

// The RSA helper: a key pair, then the text of the command line encrypted and decrypted.
string text = args.Length > 0 ? args[0] : "Hello";
string publicPrivateKeyXML = null, publicOnlyKeyXML = null, sMessErr = null;
RSATool.GenerateKeys(ref publicPrivateKeyXML, ref publicOnlyKeyXML, ref sMessErr);
string encrypted = RSATool.RSAEncrypt(text, publicOnlyKeyXML, ref sMessErr);
Console.WriteLine(encrypted ?? sMessErr);
if (encrypted != null)
{
    Console.WriteLine(RSATool.RSADecrypt(encrypted, publicPrivateKeyXML, ref sMessErr) ?? sMessErr);
}

// The host's part of the runtime: a script procedure run as the handler of a .NET event.
unsafe
{
    IVMExterne* vm = IVMExterne.Create();
    vm->DeclareProcedure(1, 1, parameters =>
    {
        Console.WriteLine($"Procedure received {parameters[0]} and {parameters[1].GetType()}");
        return null;
    });
    CModuleInit.Init(vm);
}
var component = new Component();
var handler = new CWDDelegateWL();
handler.AttachWL(1, 1);
component.Disposed += (EventHandler)handler.GetDelegate("System.EventHandler");
component.Dispose();
