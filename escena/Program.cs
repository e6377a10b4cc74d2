/*
 * Runs the app in a console. Main loads the scene and prints its state, then reads one line at a
 * time until input ends or the app calls Application.Quit. Ejecutar turns each line into one of
 * three things: an advance of game time, a SetActive on a named object, or a message to the object
 * of the first script whose class name matches. Mostrar prints the state again after each line.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Does the host's part: loads the scene, then takes one command a line, as a button press or as
/// passing game time, and prints what is on screen after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Makes "esperar 2.5" parse and t= print with a dot whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Escena.Cargar();
        Mostrar();
        string linea;
        // hasQuit is tested before the next read, so a command that quits ends the run once its
        // state has been printed.
        while (!Application.hasQuit && (linea = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + linea);
            Ejecutar(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            Mostrar();
        }
        Console.WriteLine(Application.hasQuit ? "Fin: la app ha salido." : "Fin: no quedan órdenes.");
    }

    /// <summary>
    /// "esperar N" lets N seconds of game time pass; "Objeto.SetActive true|false" is a button wired
    /// to an object; "Clase.Metodo [valor]" is a button wired to a script, or a physics message.
    /// </summary>
    static void Ejecutar(string[] partes)
    {
        if (partes.Length == 0)
        {
            return;
        }
        if (partes[0] == "esperar")
        {
            Scene.Advance(float.Parse(partes[1]));
            return;
        }
        // "panelHudPADRE.SetActive true" splits at the last dot into the name panelHudPADRE and
        // the method SetActive. With no dot, punto is -1 and both parts are the whole word.
        int punto = partes[0].LastIndexOf('.');
        string nombre = punto < 0 ? partes[0] : partes[0].Substring(0, punto);
        string metodo = partes[0].Substring(punto + 1);
        string valor = partes.Length > 1 ? partes[1] : null;

        // Object names are tried first, and only for SetActive. Every other method goes through
        // the script's class name.
        var objeto = Scene.objects.Find(o => o.name == nombre);
        if (objeto != null && metodo == "SetActive")
        {
            objeto.SetActive(bool.Parse(valor));
            return;
        }
        // Matches the class name, not the object name: "MenuInformacion.X" finds the script on
        // informacionMenuPanel.
        var script = Escena.Componente(nombre);
        var encontrado = script?.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (encontrado == null)
        {
            Console.WriteLine("La escena no tiene " + partes[0]);
            return;
        }
        var tipo = encontrado.GetParameters().FirstOrDefault()?.ParameterType;
        // A Collider parameter gets a new Collider, as for OnTriggerEnter. Any other type is
        // converted from the text, so "3" becomes an int 3 for an int parameter. A method with no
        // parameters gets null.
        object argumento = tipo == null ? null : tipo == typeof(Collider) ? new Collider() : Convert.ChangeType(valor, tipo);
        // The message goes to the script's whole object, so every component there with a method of
        // that name runs, not only the one found.
        script.gameObject.SendMessage(metodo, argumento);
    }

    static void Mostrar()
    {
        var componentes = Scene.objects.SelectMany(o => o.GetComponents<Component>()).ToList();
        Console.WriteLine($"t={Scene.time:0.0}s");
        Console.WriteLine("  activos: " + string.Join(", ", Scene.objects.Where(o => o.activeSelf).Select(o => o.name)));
        Console.WriteLine("  canvas: " + string.Join(", ", componentes.OfType<Canvas>().Where(c => c.enabled).Select(c => c.name)));
        Console.WriteLine("  animator: " + string.Join(", ", componentes.OfType<Animator>().SelectMany(a => a.bools.Where(b => b.Value).Select(b => b.Key))));
        // Reads the Image's fade at the current game time through the Manager registered by this
        // load.
        Console.WriteLine($"  alfa del splash: {Manager.sharedInstance.splashScreenimage.alpha:0.00}");
        foreach (var script in componentes.OfType<MonoBehaviour>())
        {
            // Only public primitive or enum fields are printed; strings, arrays and references are
            // left out.
            var campos = script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(c => c.FieldType.IsPrimitive || c.FieldType.IsEnum)
                .Select(c => c.Name + "=" + c.GetValue(script)).ToList();
            if (campos.Count > 0)
            {
                Console.WriteLine($"  {script.name}: {string.Join(" ", campos)}");
            }
        }
        Console.WriteLine("  anuncios: " + string.Join(", ", Advertisement.shown) + " | urls: " + string.Join(", ", Application.openedUrls));
    }
}
