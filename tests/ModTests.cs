/* Runs the example through the stand-in. */
using Xunit;

public class ModTests
{
	static string Run(params string[] args)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		// Climbs from the build output folder to the project folder so the example's relative file
		// path resolves.
		Directory.SetCurrentDirectory(AppContext.BaseDirectory + "../../../..");
		typeof(ModTests).Assembly.EntryPoint.Invoke(null, new[] { args });
		return output.ToString();
	}

	[Fact]
	public void ToggleIsSavedAndPawnEatsNearestAmbrosia()
	{
		// -2 is the nearest to the pawn's default position 0.
		Assert.Equal("Auto-eat ambrosia: False\nLoaded: True\nIngest at -2, count 2\n", Run("3", "-2", "7"));
		Assert.EndsWith("No job\n", Run());
	}
}
