/*
 * Game-wide state lives in static fields of Datos, and a Datos object serves only as the handle
 * that BinaryFormatter writes and reads. Serializing copies four of those statics (coins,
 * level-cleared flags, level records, connected flag) into the stream. Deserializing writes them
 * back into the statics through the protected constructor. Colocacion is a serializable x/y
 * position with a hit count. Saving goes through guardardatos, which needs instance to be set,
 * either by the public constructor or by TraspasarDatos.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;

[System.Serializable]
public class Colocacion
{
    public float x;
    public float y;
    public int hits;

    public Colocacion() { }

    public Colocacion(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
    public Colocacion(float x, float y, int hits)
    {
        this.x = x;
        this.y = y;
        this.hits = hits;
    }
}

[System.Serializable]
public class Datos : ISerializable
{
    public static Datos instance;
    public static List<Colocacion> lista = new List<Colocacion>();
    public static bool gameOver = false;
    public static bool fin = false;
    public static bool save = false;
    public static bool anuncio = false;
    public static bool inputSave = false;
    public static bool estadoSave = false;
    public static bool creacion = false;
    public static bool conectado = false;
    public static bool inicio=true;
    public static bool pantallaActualizar = false;
    public static List<bool> nivelesSuperados = new List<bool>();
    public static List<float> nivelesRecords = new List<float>();
    public static List<string> products = new List<string>();
    public static float tiempo = 0;
    public static float control = 0;
    public static float record = 999;
    public static int posicion = 0;
    public static int largo = 0;
    public static int monedas = 10;
    public static int hits = 0;
    public static bool esCompra = false;

    // The public (default) constructor.
    public Datos()
    {
        instance = this;
        // The list is static, so every construction appends twelve more 999 entries; building
        // Datos twice leaves 24 entries.
        for (int i = 0; i < 12; i++)
        {
            nivelesRecords.Add(999);
        }
        nivelesRecords[6] = 0;
    }

    // The constructor is called when the object is deserialized.
    protected Datos(SerializationInfo info, StreamingContext context)
    {
        if (info == null)
            throw new System.ArgumentNullException("info");

        // Reset member variable values.

        monedas = (int)info.GetValue("Monedas", typeof(int));
        // These lines replace the static lists with the stored ones, so the list lengths come from
        // the save file, not from the constructor's twelve.
        nivelesSuperados = (List<bool>)info.GetValue("nivelesSuperados", typeof(List<bool>));
        nivelesRecords = (List<float>)info.GetValue("nivelesRecords", typeof(List<float>));
        conectado = (bool)info.GetValue("conectado", typeof(bool));
    }

    // Implement this method to serialize data. The method is called
    // on serialization.
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {

        // Use the AddValue method to specify serialized values.
        info.AddValue("Monedas", Datos.monedas);
        // These keys must match the ones read in the deserialization constructor, including the
        // capitalised "Monedas".
        info.AddValue("nivelesSuperados", Datos.nivelesSuperados);
        info.AddValue("nivelesRecords", Datos.nivelesRecords);
        info.AddValue("conectado", Datos.conectado);
    }

    public static void guardardatos()
    {
        // FileMode.Create overwrites any existing save file at this path.
        Stream stream = File.Open(Application.persistentDataPath + "/frappy.data", FileMode.Create);
        BinaryFormatter bFormatter = new BinaryFormatter();
        bFormatter.Serialize(stream, instance);
        stream.Close();
    }

    public static void TraspasarDatos(Datos datos)
    {
        // The deserialization constructor never assigns instance, so this call lets a loaded
        // object become the one that guardardatos writes.
        instance = datos;
    }
}
