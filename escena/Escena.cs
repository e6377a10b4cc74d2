/*
 * Rebuilds the whole scene from nothing each time Cargar is called. It empties Scene and the
 * Manager static, then creates every GameObject, and each one adds itself to Scene.objects as it
 * is built. The scripts' fields are wired to those objects before any script runs. Only at the end
 * does Scene.Load wake the active objects: Awake goes to all of them in creation order, then Start
 * goes to those still alive. Objects built inactive wake the first time they are set active, and
 * prefabs are taken out of Scene.objects, so they never wake and can only be copied.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the app's one scene in code and loads it: the objects that the Editor's scene holds,
/// each script on its own object, and every field the scripts read filled as the Inspector would.
/// </summary>
public static class Escena
{
    public static void Cargar()
    {
        // A new start of the app: an empty scene at game time zero and no Manager yet.
        Scene.Clear();
        // Static fields outlive Scene.Clear. Without this reset, a sharedInstance from an earlier
        // load would still be set when this load's Manager wakes, and SegundoManagerDestruido
        // expects the first Manager of this load to be the one kept.
        Manager.sharedInstance = null;

        // Only the splash canvas is on when the app starts; the information panel, the HUD and
        // the candles that the predictions light are hidden.
        var splashScreeCanvas = Nuevo<Canvas>("splashScreeCanvas");
        var mainMenuCanvas = Nuevo<Canvas>("mainMenuCanvas");
        var hudCanvas = Nuevo<Canvas>("hudCanvas");
        mainMenuCanvas.enabled = false;
        hudCanvas.enabled = false;

        var splashScreenPanel = new GameObject("splashScreenPanel");
        var mainMenuPanel = new GameObject("mainMenuPanel");
        // Set inactive before Load, so this SetActive wakes nothing and Load skips these objects.
        // Their components wake the first time the object is set active after the load.
        var enPrediccionPanel = Objeto("enPrediccionPanel", false);
        var panelHudPADRE = Objeto("panelHudPADRE", false);
        var informacionMenuPanel = Objeto("informacionMenuPanel", false);
        var avisoIntro = new GameObject("avisoIntro");
        var aviso1Panel = new GameObject("aviso1Panel");
        var aviso2Panel = new GameObject("aviso2Panel");
        var splashScreenimage = Nuevo<Image>("splashScreenimage");
        var btnHudExit = Nuevo<Button>("btnHudExit");
        var btn1 = Nuevo<Button>("btn1");

        // Created before MainMenu and the other scripts, so Load sends Manager its Awake first.
        // Every script's Awake still runs before any Start.
        var manager = Nuevo<Manager>("Manager");
        manager.splashScreeCanvas = splashScreeCanvas;
        manager.mainMenuCanvas = mainMenuCanvas;
        manager.hudCanvas = hudCanvas;
        manager.splashScreenPanel = splashScreenPanel;
        manager.mainMenuPanel = mainMenuPanel;
        manager.enPrediccionPanel = enPrediccionPanel;
        manager.panelHudPADRE = panelHudPADRE;
        manager.avisoIntro = avisoIntro;
        manager.aviso1Panel = aviso1Panel;
        manager.aviso2Panel = aviso2Panel;
        manager.splashScreenimage = splashScreenimage;
        // The warning panels get an Animator here, and MenuPredicciones later gets an Image on the
        // same aviso panels, so two scripts reach one object through different components.
        manager.animAvisoIntroController = avisoIntro.AddComponent<Animator>();
        manager.animAvisoUno = aviso1Panel.AddComponent<Animator>();
        manager.animAvisoDos = aviso2Panel.AddComponent<Animator>();

        var mainMenu = Nuevo<MainMenu>("MainMenu");
        mainMenu.btnHudExit = btnHudExit;
        mainMenu.btn1 = btn1;
        mainMenu.mainMenuPanel = mainMenuPanel;
        mainMenu.prediccionesMenuPanel = enPrediccionPanel;
        mainMenu.informacionMenuPanel = informacionMenuPanel;
        mainMenu.avisoPanel1 = aviso1Panel;
        mainMenu.avisoPanel2 = aviso2Panel;
        mainMenu.splashScreenimage = splashScreenimage;

        var menuPredicciones = Nuevo<MenuPredicciones>("MenuPredicciones");
        menuPredicciones.btnHudExit = btnHudExit.gameObject;
        menuPredicciones.btn1 = btn1;
        menuPredicciones.splashScreeCanvas = splashScreeCanvas;
        menuPredicciones.mainMenuCanvas = mainMenuCanvas;
        menuPredicciones.hudCanvas = hudCanvas;
        menuPredicciones.textoPredicciones = Objeto("textoPredicciones", false);
        menuPredicciones.panelHudPADRE = panelHudPADRE;
        menuPredicciones.imgAviso1 = aviso1Panel.AddComponent<Image>();
        menuPredicciones.imgAviso2 = aviso2Panel.AddComponent<Image>();
        menuPredicciones.imgVelaOff = new GameObject("imgVelaOff");
        menuPredicciones.imgVelaUno = Objeto("imgVelaUno", false);
        menuPredicciones.imgVelaDos = Objeto("imgVelaDos", false);
        menuPredicciones.imgLuzEspejo = new GameObject("imgLuzEspejo");
        menuPredicciones.btnCerrarAviso1 = Nuevo<Button>("btnCerrarAviso1");
        menuPredicciones.btnCerrarAviso2 = Nuevo<Button>("btnCerrarAviso2");
        // Five objects named textoArray0 to textoArray4. tamTextosPost is given the same count.
        menuPredicciones.textoArray = Lista("textoArray", 5);
        menuPredicciones.tamTextosPost = 5;

        // Added to the inactive information panel, so this script wakes only when that panel is
        // first set active, which PantallaDeInformacion relies on to get MenuInformacion.instance.
        var menuInformacion = informacionMenuPanel.AddComponent<MenuInformacion>();
        menuInformacion.btnHudHome = new GameObject("btnHudHome");
        menuInformacion.btnHudExit = btnHudExit.gameObject;
        menuInformacion.mainMenuPanel = mainMenuPanel;
        menuInformacion.prediccionesMenuPanel = enPrediccionPanel;
        menuInformacion.menuInformacionPanel = informacionMenuPanel;

        Nuevo<AdsManager>("AdsManager");
        // EnlaceVersionCompleta compares the opened addresses with this field itself, not with a
        // literal.
        Nuevo<UrlManager>("UrlManager").urlVersionCompletaLibroHechizos = "https://example.com/libro-de-hechizos/version-completa";

        var preguntas = Nuevo<Preguntas>("Preguntas");
        preguntas.estadoFriki1 = new GameObject("estadoFriki1");
        preguntas.estadoFriki2 = new GameObject("estadoFriki2");

        var pruebaRandom = Nuevo<PruebaRandom>("PruebaRandom");
        // PostAleatorio expects the single imgPost clone to stand at this position.
        pruebaRandom.transform.position = new Vector3 { y = 2 };
        // Three prefabs, imgPost0 to imgPost2, kept out of the scene; only their copies appear in
        // it.
        pruebaRandom.imgPost = Lista("imgPost", 3, true);

        Nuevo<PruebaRandomCanvas3>("PruebaRandomCanvas3").imagenes = Lista("imagenCanvas3_", 3);
        var randonCanvas = Nuevo<RandonCanvas>("RandonCanvas");
        randonCanvas.imagenes = Lista("imagenRandonCanvas", 3);
        randonCanvas.tam = 3;
        var randonCanvas2 = Nuevo<RandonCanvas2>("RandonCanvas2");
        randonCanvas2.imagenes = Lista("imagenRandonCanvas2_", 3);
        randonCanvas2.tam = 3;

        // Kept out of the scene, so the DestructorParticulas on it never wakes. Each Instantiate
        // copy carries its own member-wise copy of that component.
        var efectoParticula = Prefab("efectoParticula");
        efectoParticula.AddComponent<DestructorParticulas>();
        Nuevo<ParticulasTrigger>("ParticulasTrigger").efectoParticula = efectoParticula;
        Nuevo<Puntos>("Puntos");

        // Everything is wired before this call, so every Awake and Start sees its fields already
        // filled.
        Scene.Load();
    }

    /// <summary>The scene's live component of that class, or null.</summary>
    public static Component Componente(string clase) =>
        Scene.objects.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == clase);

    /// <summary>
    /// Casting a null result gives null, so a class with no live instance yields null rather than
    /// an exception.
    /// </summary>
    public static T Buscar<T>() where T : Component => (T)Componente(typeof(T).Name);

    /// <summary>
    /// The object is created active and in the scene. The component takes the object's name, which
    /// Mostrar prints.
    /// </summary>
    static T Nuevo<T>(string nombre) where T : Component, new() => new GameObject(nombre).AddComponent<T>();

    static GameObject Objeto(string nombre, bool activo)
    {
        var objeto = new GameObject(nombre);
        objeto.SetActive(activo);
        return objeto;
    }

    /// <summary>A prefab is an asset handed to Instantiate, not an object of the scene.</summary>
    static GameObject Prefab(string nombre)
    {
        var prefab = new GameObject(nombre);
        // Taken out of Scene.objects, so Load does not wake it, Componente does not find it and
        // Mostrar does not list it.
        Scene.objects.Remove(prefab);
        return prefab;
    }

    /// <summary>
    /// Names carry the index: Lista("imgPost", 3, true) gives imgPost0, imgPost1 and imgPost2, none
    /// of them in the scene.
    /// </summary>
    static GameObject[] Lista(string nombre, int cantidad, bool prefabs = false) =>
        Enumerable.Range(0, cantidad).Select(i => prefabs ? Prefab(nombre + i) : new GameObject(nombre + i)).ToArray();
}
