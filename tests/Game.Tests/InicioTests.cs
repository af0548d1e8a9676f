using UnityEngine;
using Xunit;

// the levels share the engine stand-in's state: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InicioTests
{
	[Theory]
	[InlineData("abcd", "Presentacion")]
	[InlineData("abcz", "Inicio")]
	[InlineData("abc", "Inicio")]
	public void LaClaveCorrectaAbreElMenu(string clave, string nivel)
	{
		Niveles.Arranca(0);
		// Only the full "abcd" opens Presentacion. A wrong last character or a short key stays on
		// Inicio.
		Reproductor.Escribe(0, clave);
		Reproductor.Fotograma();
		Assert.Equal(nivel, Application.loadedLevelName);
		Assert.Empty(Reproductor.errores);
	}
}
