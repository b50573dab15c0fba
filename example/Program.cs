using System;

namespace Example {

	/// <summary>Loads the main menu, then runs a typed command a line until quit or the end of input.</summary>
	public static class Program {
		public static void Main() {
			Commands.Start();
			Console.WriteLine(Commands.Screen());
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
				if (line.Trim() == "") continue;
				Console.WriteLine("> " + line.Trim());
				Console.WriteLine(Commands.Run(line));
			}
		}
	}
}
