/*
 * Pairs an Actual timestamp with a SimTime timestamp and a RealTime flag. It holds plain data
 * only.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Acars.Models.Client;


public class DateTimePair
{
    public DateTimeOffset Actual { get; set; }
    public DateTimeOffset SimTime { get; set; }
    public bool RealTime { get; set; }
    
}
