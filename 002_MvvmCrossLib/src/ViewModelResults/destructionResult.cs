/*
 * Pairs an entity of any type with a flag saying whether it was destroyed.
 */
using MvvmCross.ViewModels;

namespace MvvmCrossLib.ViewModelResults
{
    public class DestructionResult<TEntity>
    {   
        public TEntity Entity { get; set; }
        public bool Destroyed { get; set; }
    }
}
