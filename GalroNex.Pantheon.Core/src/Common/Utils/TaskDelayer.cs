/*
 * Supplies Task.Delay through ITaskDelayer, so waits go through an injectable interface.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class TaskDelayer : ITaskDelayer
    {
        public Task Delay(TimeSpan delay) => Task.Delay(delay);
    }
}
