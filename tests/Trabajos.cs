/*
 * Drives the scene from Escena.Cargar one use case at a time. Tests call the scripts' button
 * methods directly and move game time with Scene.Advance instead of waiting. Each test starts at
 * time zero in a fresh scene, and EnPredicciones is the shared path to the predictions screen that
 * Reglas uses too. Test parallelization is off for the assembly because the scene, game time,
 * shown ads and opened URLs are all static and shared.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job, through the scene as the start loads it.</summary>
public class Trabajos
{
    /// <summary>
    /// Read on each use, so they give the instances registered by this test's own load.
    /// </summary>
    Manager manager => Manager.sharedInstance;
    MenuPredicciones predicciones => MenuPredicciones.instance;

    public Trabajos() => Escena.Cargar();

    static int Activos(GameObject[] objetos) => objetos.Count(o => o.activeSelf);

    /// <summary>From the splash to the predictions screen, with the intro warning closed.</summary>
    internal static void EnPredicciones()
    {
        // Five seconds is past the splash, which SplashAlEmpezar finds over by 4.1 seconds.
        Scene.Advance(5);
        MainMenu.instance.btnPredicconesMenu();
        MenuPredicciones.instance.BtnCerrarAvisoIntro();
    }

    [Fact]
    public void SplashAlEmpezar()
    {
        Scene.Advance(2);
        Assert.True(manager.splashScreeCanvas.enabled);
        // At 2 seconds the splash image is part way through its fade: neither fully shown nor
        // gone.
        Assert.InRange(manager.splashScreenimage.alpha, 0.1f, 0.9f);
        Scene.Advance(2.1f);
        Assert.False(manager.splashScreeCanvas.enabled);
        Assert.True(manager.mainMenuCanvas.enabled);
        Assert.Equal(AppState.mainMenu, manager.currentAppState);
    }

    [Fact]
    public void MenuPrincipalAPredicciones()
    {
        Scene.Advance(5);
        MainMenu.instance.btnPredicconesMenu();
        Assert.True(manager.hudCanvas.enabled && manager.enPrediccionPanel.activeSelf && manager.avisoIntro.activeSelf);
        Assert.False(manager.mainMenuCanvas.enabled);
        Assert.True(manager.animAvisoIntroController.GetBool("IntroOn"));
    }

    [Fact]
    public void CerrarAvisoIntro()
    {
        EnPredicciones();
        Assert.True(manager.empezarJuego);
        Assert.False(manager.animAvisoIntroController.GetBool("IntroOn"));
        Assert.True(predicciones.imgVelaUno.activeSelf);
        // The intro warning stays six seconds after closing: still there at 5.9, gone at 6.0.
        Scene.Advance(5.9f);
        Assert.True(manager.avisoIntro.activeSelf);
        Scene.Advance(0.1f);
        Assert.False(manager.avisoIntro.activeSelf);
    }

    [Fact]
    public void Prediccion()
    {
        EnPredicciones();
        for (int i = 0; i < 2; i++)
        {
            predicciones.BotonRandom();
            // Each press leaves exactly one of the five texts on, the one at index textosPost.
            Assert.Equal(1, Activos(predicciones.textoArray));
            Assert.True(predicciones.textoArray[predicciones.textosPost].activeSelf);
            Assert.True(predicciones.imgVelaDos.activeSelf && predicciones.imgLuzEspejo.activeSelf);
        }
    }

    [Fact]
    public void AtrasOcultaLosTextos()
    {
        EnPredicciones();
        predicciones.BotonRandom();
        predicciones.BotonAtras();
        Assert.Equal(0, Activos(predicciones.textoArray));
    }

    [Fact]
    public void VolverAlMenuPrincipal()
    {
        EnPredicciones();
        predicciones.BotonRandom();
        predicciones.BtnHudMenuPHome();
        Assert.Equal(0, Activos(predicciones.textoArray));
        Assert.True(manager.mainMenuCanvas.enabled && manager.mainMenuPanel.activeSelf);
        Assert.False(manager.hudCanvas.enabled || manager.panelHudPADRE.activeSelf || manager.avisoIntro.activeSelf);
        manager.EnJuego();
        manager.BackToMainMenu();
        Assert.Equal(AppState.mainMenu, manager.currentAppState);
        Assert.False(manager.hudCanvas.enabled);
    }

    [Fact]
    public void Salir()
    {
        manager.ExitApp();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void PantallaDeInformacion()
    {
        EnPredicciones();
        // The panel was built inactive, so this first SetActive(true) wakes MenuInformacion and
        // makes its instance available.
        MainMenu.instance.informacionMenuPanel.SetActive(true);
        var informacion = MenuInformacion.instance;
        Assert.True(informacion.menuInformacionPanel.activeSelf && informacion.btnHudHome.activeSelf && informacion.btnHudExit.activeSelf);
        Assert.False(informacion.mainMenuPanel.activeSelf || informacion.prediccionesMenuPanel.activeSelf);
    }

    [Fact]
    public void AnuncioAlEmpezar()
    {
        // Loading the scene has already shown one ad, with the placement id video.
        Assert.Equal(new[] { "video" }, Advertisement.shown);
        AdsManager.instance.ShowAd("rewardedVideo");
        Assert.Equal("rewardedVideo", Advertisement.shown.Last());
    }

    [Fact]
    public void EnlaceVersionCompleta()
    {
        var url = Escena.Buscar<UrlManager>();
        url.BotonDescargarVersionC();
        Assert.Equal(new[] { url.urlVersionCompletaLibroHechizos }, Application.openedUrls);
    }

    [Fact]
    public void Quiz()
    {
        var preguntas = Escena.Buscar<Preguntas>();
        preguntas.Correcta();
        preguntas.Correcta();
        Assert.True(preguntas.estadoFriki1.activeSelf);
        preguntas.Correcta();
        Assert.Equal(30, preguntas.score);
        Assert.True(preguntas.estadoFriki2.activeSelf);
        Assert.False(preguntas.estadoFriki1.activeSelf);
    }

    [Fact]
    public void PostAleatorio()
    {
        var prueba = Escena.Buscar<PruebaRandom>();
        // Exactly one copy of the imgPost prefabs is in the scene after load. It carries
        // Instantiate's (Clone) suffix and stands at PruebaRandom's position.
        var post = Assert.Single(Scene.objects, o => o.name.StartsWith("imgPost"));
        Assert.Contains(post.name, prueba.imgPost.Select(p => p.name + "(Clone)"));
        Assert.Equal(prueba.transform.position, post.transform.position);
    }

    [Fact]
    public void ImagenAleatoria()
    {
        var canvas = Escena.Buscar<PruebaRandomCanvas3>();
        canvas.BotonRandom();
        Assert.Equal(1, Activos(canvas.imagenes));
        canvas.BotonAtras();
        Assert.Equal(0, Activos(canvas.imagenes));
    }

    [Fact]
    public void ImagenAlEntrarEnElTrigger()
    {
        var canvas = Escena.Buscar<RandonCanvas>();
        // Sent as a physics message would be, with a Collider argument.
        canvas.gameObject.SendMessage("OnTriggerEnter", new Collider());
        Assert.Equal(1, Activos(canvas.imagenes));
        canvas.gameObject.SendMessage("OnTriggerExit", new Collider());
        Assert.Equal(0, Activos(canvas.imagenes));
    }

    [Fact]
    public void ImagenConBotonYAtrasLasOculta()
    {
        var canvas = Escena.Buscar<RandonCanvas2>();
        canvas.BotonRandon();
        Assert.Equal(1, Activos(canvas.imagenes));
        // Picks until two differ, so that back must hide more than the last one.
        for (int i = 0; i < 200 && Activos(canvas.imagenes) < 2; i++)
        {
            canvas.BotonRandon();
        }
        canvas.BotonAtras();
        Assert.Equal(0, Activos(canvas.imagenes));
    }

    [Fact]
    public void Particulas()
    {
        // The one clone of the particle prefab after load. A collision must destroy it, which
        // makes its implicit bool false.
        var efecto = Assert.Single(Scene.objects, o => o.name == "efectoParticula(Clone)");
        efecto.SendMessage("OnCollisionEnter");
        Assert.False(efecto);
        var trigger = ParticulasTrigger.instance.gameObject;
        // Destroy removes the object from Scene.objects at once, so the trigger is gone from the
        // scene as well as marked destroyed.
        ParticulasTrigger.instance.DestruirGlobos();
        Assert.False(trigger);
        Assert.DoesNotContain(trigger, Scene.objects);
    }
}
