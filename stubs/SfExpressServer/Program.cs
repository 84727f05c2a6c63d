// Stand-in for SF Express's open platform server (顺丰开放平台), which can't be had here. See SfExpressServerApp.
SfExpressServer.SfExpressServerApp.Create(args).Run();
