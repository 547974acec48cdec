// Stand-in for NHunspell, which is not served here: checks and suggests words with the served WeCantSpell.Hunspell.
namespace NHunspell
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WeCantSpell.Hunspell;

    public class Hunspell : IDisposable
    {
        private readonly WordList _wordList;

        public Hunspell(string affFile, string dictFile)
        {
            _wordList = WordList.CreateFromFiles(dictFile, affFile);
        }

        public bool Spell(string word)
        {
            return _wordList.Check(word);
        }

        public List<string> Suggest(string word)
        {
            // Mono's first calls are slow: the library's default time limits would cut the suggestions short.
            var options = new QueryOptions
            {
                TimeLimitSuggestGlobal = TimeSpan.FromSeconds(10),
                TimeLimitSuggestStep = TimeSpan.FromSeconds(10),
                TimeLimitCompoundSuggest = TimeSpan.FromSeconds(10),
                TimeLimitCompoundCheck = TimeSpan.FromSeconds(10)
            };
            return _wordList.Suggest(word, options).ToList();
        }

        public void Dispose()
        {
        }
    }
}
