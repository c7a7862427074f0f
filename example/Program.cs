using System;
using MelreZa.TranslationService;

// Usage: dotnet run --project example -- CULTURE TEXT...
var translator = new Translator(args[0]);
// Starts at 1 because args[0] holds the culture.
for (int i = 1; i < args.Length; i++)
{
    Console.WriteLine(translator.Translate(args[i]));
}
