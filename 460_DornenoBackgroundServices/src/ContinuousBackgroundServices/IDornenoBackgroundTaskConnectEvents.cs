/*
 * Defines a background task contract with a work entry point and string key-value data held in a
 * sorted dictionary.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public interface IDornenoBackgroundTaskConnectEvents
    {
        void DoWork();

        SortedDictionary<String, String> ProcessData { get; }
    }
}
