namespace SearchAndReplace {
}
