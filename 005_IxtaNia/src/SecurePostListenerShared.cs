// SettingsFile and SimpleAES are one copy each, in 007's sources (namespace SecurePostListener);
// IxtaNia.csproj compiles them into this library too.
global using SecurePostListener;
