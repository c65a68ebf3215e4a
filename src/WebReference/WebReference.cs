namespace WelveRel.WebReference {
}
