/*
 * Sets up two button objects, "drive" and "rear", of which only "drive" starts shown and
 * clickable, and gives them the CarExternal5 and CarExternal6 components. It loads the saved Datos
 * from frappy.data through DatosBinder, or constructs a new Datos when no save exists, and prints
 * the coins and level records. Each command-line argument then either saves a new coin count or
 * clicks a button and reports which button is now shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

GameObject drive = new GameObject("drive");
GameObject rear = new GameObject("rear");
foreach (GameObject boton in new[] { drive, rear })
{
    // The UITexture and the BoxCollider share one flag, so a button is clickable exactly when it
    // is shown.
    boton.AddComponent<UITexture>().enabled = boton == drive;
    boton.AddComponent<BoxCollider>().enabled = boton == drive;
}
drive.AddComponent<CarExternal5>();
rear.AddComponent<CarExternal6>();

string archivo = Application.persistentDataPath + "/frappy.data";
if (File.Exists(archivo))
{
    using (Stream stream = File.OpenRead(archivo))
    {
        // The binder makes any type other than Datos, List<bool> or List<float> throw
        // SerializationException. Nothing here catches it, so a save file holding another type
        // ends the run. The test expects TraspasarDatos to copy the loaded values into Datos's
        // static fields.
        Datos.TraspasarDatos((Datos)new BinaryFormatter { Binder = new DatosBinder() }.Deserialize(stream));
    }
}
else
{
    // The new instance is not kept; the print below reads only what the constructor leaves in
    // Datos's static fields.
    new Datos();
}
Console.WriteLine("monedas: " + Datos.monedas + ", nivelesRecords: " + string.Join(" ", Datos.nivelesRecords));

foreach (string arg in args)
{
    if (arg.StartsWith("monedas="))
    {
        // For "monedas=40" the text after the 8-character prefix is "40". Text that is not a
        // number makes int.Parse throw.
        Datos.monedas = int.Parse(arg.Substring("monedas=".Length));
        Datos.guardardatos();
        Console.WriteLine("saved " + archivo);
    }
    else if (arg == "drive" || arg == "rear")
    {
        GameObject boton = GameObject.Find(arg);
        // Find cannot return null here, because only "drive" and "rear" reach this branch and both
        // were created above.
        if (boton.GetComponent<BoxCollider>().enabled)
        {
            boton.SendMessage("OnClick");
        }
        else
        {
            Console.WriteLine(arg + " cannot be clicked");
        }
        Console.WriteLine("drive shown: " + drive.GetComponent<UITexture>().enabled + ", rear shown: " + rear.GetComponent<UITexture>().enabled);
    }
    else
    {
        Console.WriteLine("unknown argument: " + arg);
    }
}

public class DatosBinder : SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        // A type that cannot be resolved gives null, which fails the check and is rejected like
        // any other type.
        Type type = Type.GetType(typeName + ", " + assemblyName);
        if (type == typeof(Datos) || type == typeof(List<bool>) || type == typeof(List<float>))
        {
            return type;
        }
        throw new SerializationException("frappy.data holds " + typeName);
    }
}
