/*
 * Checks rules on a freshly loaded scene. The warnings come at set counts of prediction presses, a
 * second Manager does not survive, and no ad is shown while none is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules the jobs rest on.</summary>
public class Reglas
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts from a new load at game time
    /// zero.
    /// </summary>
    public Reglas() => Escena.Cargar();

    [Fact]
    public void AvisosA15Y30PrediccionesYNingunTercero()
    {
        var manager = Manager.sharedInstance;
        var predicciones = MenuPredicciones.instance;
        Trabajos.EnPredicciones();
        var avisos = new[]
        {
            (manager.aviso1Panel, manager.animAvisoUno, "AnimAviso1", (System.Action)predicciones.BtnCerrarAvisoUno),
            (manager.aviso2Panel, manager.animAvisoDos, "AnimAviso2", predicciones.BtnCerrarAvisoDos),
        };
        foreach (var (panel, animador, bandera, cerrar) in avisos)
        {
            // Press 15 on each pass raises the warning, so the two warnings come at presses 15 and
            // 30 after reaching the predictions screen.
            for (int i = 0; i < 14; i++)
            {
                predicciones.BotonRandom();
            }
            Assert.False(panel.activeSelf);
            predicciones.BotonRandom();
            Assert.True(panel.activeSelf && animador.GetBool(bandera));
            Assert.False(predicciones.textoPredicciones.activeSelf || predicciones.imgVelaDos.activeSelf);
            cerrar();
            Assert.False(animador.GetBool(bandera));
            Assert.True(predicciones.imgVelaDos.activeSelf);
            // Six seconds after closing, the panel must have gone.
            Scene.Advance(6);
            Assert.False(panel.activeSelf);
        }
        // Presses 31 to 45 raise no third warning.
        for (int i = 0; i < 15; i++)
        {
            predicciones.BotonRandom();
        }
        Assert.False(manager.aviso1Panel.activeSelf || manager.aviso2Panel.activeSelf);
        Assert.True(predicciones.textoPredicciones.activeSelf);
    }

    [Fact]
    public void SegundoManagerDestruido()
    {
        var primero = Manager.sharedInstance;
        // The copy is active, so Instantiate's SetActive wakes it as in a loaded scene. Its
        // implicit bool is false once Destroy has run.
        var segundo = Object.Instantiate(primero.gameObject, default, Quaternion.identity);
        Assert.False(segundo);
        Assert.Same(primero, Manager.sharedInstance);
    }

    [Fact]
    public void SinAnuncioListoNoSeMuestra()
    {
        // ready is static and survives Cargar, so it is set before the reload and restored in
        // finally for the later tests.
        Advertisement.ready = false;
        try
        {
            Escena.Cargar();
            Assert.Empty(Advertisement.shown);
        }
        finally
        {
            Advertisement.ready = true;
        }
    }
}
