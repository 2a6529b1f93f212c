// GaldalorManager is the name parts of the code give the GmsManager namespace (GaldalorManager.Base,
// GaldalorManager.EditType, ...); both names stand for the one namespace.
global using GaldalorManager = GmsManager;
