// Token: 0x020000FC RID: 252
// (Invoke) Token: 0x0600075E RID: 1886
public delegate void StateCounterChangedHandler(object sender, StateModels.StateCounter e);
