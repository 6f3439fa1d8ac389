/*
 * Tests the button switching, the starting level records of a new game, and the save file round
 * trip, including the binder's rejection of other types. The tests share static state: Datos's
 * fields, Application.persistentDataPath and the stub's scene lookup by name. Each test therefore
 * sets the values it checks before acting on them.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class FrappyTests
{
    /// <summary>
    /// The texture and the collider get the same flag, matching how Program sets up its buttons.
    /// </summary>
    private static GameObject Boton(string name, bool shown)
    {
        GameObject boton = new GameObject(name);
        boton.AddComponent<UITexture>().enabled = shown;
        boton.AddComponent<BoxCollider>().enabled = shown;
        return boton;
    }

    private static void AssertShown(GameObject boton, bool shown)
    {
        Assert.Equal(shown, boton.GetComponent<UITexture>().enabled);
        Assert.Equal(shown, boton.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void ClicksSwitchBetweenDriveAndRearView()
    {
        GameObject drive = Boton("drive", true);
        GameObject rear = Boton("rear", false);
        drive.AddComponent<CarExternal5>();
        rear.AddComponent<CarExternal6>();

        // Clicking the shown drive button is expected to hide and disable it and to show and
        // enable rear. The second click reverses this.
        drive.SendMessage("OnClick");
        AssertShown(drive, false);
        AssertShown(rear, true);

        rear.SendMessage("OnClick");
        AssertShown(drive, true);
        AssertShown(rear, false);
    }

    [Fact]
    public void NewGameHasTwelveRecordsWithLevelSixAtZero()
    {
        // The list is static and other tests assign it, so it is reset before the constructor is
        // expected to fill it.
        Datos.nivelesRecords = new List<float>();
        new Datos();
        Assert.Equal(12, Datos.nivelesRecords.Count);
        Assert.Equal(0, Datos.nivelesRecords[6]);
        // Together with the count of 12 and the 0 at index 6, this means every other entry is 999.
        Assert.Equal(11, Datos.nivelesRecords.FindAll(record => record == 999).Count);
    }

    [Fact]
    public void SavedDataLoadsBack()
    {
        // Points saving at a fresh temporary folder so the test does not touch the real
        // frappy.data. This relies on the stub's settable path.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        new Datos();
        Datos.monedas = 25;
        Datos.nivelesSuperados = new List<bool> { true, false };
        Datos.nivelesRecords = new List<float> { 12.5f };
        Datos.conectado = true;
        Datos.guardardatos();

        // The fields are cleared after saving, so the assertions below can only pass if the values
        // come back from the file.
        Datos.monedas = 0;
        Datos.nivelesSuperados = new List<bool>();
        Datos.nivelesRecords = new List<float>();
        Datos.conectado = false;
        Datos cargado;
        using (Stream stream = File.OpenRead(Application.persistentDataPath + "/frappy.data"))
        {
            cargado = (Datos)new BinaryFormatter { Binder = new DatosBinder() }.Deserialize(stream);
        }
        Datos.TraspasarDatos(cargado);

        Assert.Equal(25, Datos.monedas);
        Assert.Equal(new List<bool> { true, false }, Datos.nivelesSuperados);
        Assert.Equal(new List<float> { 12.5f }, Datos.nivelesRecords);
        Assert.True(Datos.conectado);
        // The static instance is expected to be the deserialized object itself.
        Assert.Same(cargado, Datos.instance);

        using (Stream stream = new MemoryStream())
        {
            // Colocacion is serialized without a binder. It is not one of DatosBinder's three
            // allowed types, so reading it back with the binder must throw.
            new BinaryFormatter().Serialize(stream, new Colocacion(1, 2));
            stream.Position = 0;
            Assert.Throws<SerializationException>(() => new BinaryFormatter { Binder = new DatosBinder() }.Deserialize(stream));
        }
    }
}
