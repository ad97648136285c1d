using System.Runtime.CompilerServices;
using odMmRritVjtRM72dF18;

namespace StatusEvents2;

public delegate void RetryObserver(object sender, lnQ9amihXhoSmhJHphc e);
