/*
 * Contract for work run on a BackgroundWorker that it is given.
 */
using System.ComponentModel;

namespace MelteDor.Tools
{
    public interface IProgressable
    {
        void Run(BackgroundWorker worker);
    }
}
