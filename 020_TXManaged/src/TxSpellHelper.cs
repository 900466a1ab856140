/*
 * Creates the spell checker of the editor once and hands out that same instance.
 */
using TXSpell;

namespace TXManaged
{
    internal class TxSpellHelper
    {
        private TXSpellChecker _spellChecker;

        public TXSpellChecker GetSpellChecker()
        {
            if (_spellChecker == null)
            {
                _spellChecker = new TXSpellChecker();
            }
            return _spellChecker;
        }
    }
}
