using UnityEngine;
using Xunit;

public class Trabajos
{
    [Fact]
    public void Quiz()
    {
        Escena.Cargar();
        var preguntas = Escena.Buscar<Preguntas>();
        preguntas.Correcta();
        preguntas.Correcta();
        preguntas.Correcta();
        Assert.Equal(30, preguntas.score);
        Assert.True(preguntas.estadoFriki2.activeSelf);
        Assert.False(preguntas.estadoFriki1.activeSelf);
    }
}
